using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyveDex.Channels;
using CyveDex.Controls;

namespace CyveDex.Logic.Message
{
    [DefaultProperty("Value")]
    [ToolboxBitmap(typeof(Display))]
    public class Display : Controls.Control, System.Collections.IComparer
    {
        #region Class Data
        private ListView listView;
        private ColumnHeader dateColumn;
        private ColumnHeader timeColumn;
        private ColumnHeader sourceColumn;
        private ColumnHeader priorityColumn;
        private ColumnHeader messageColumn;
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Channel sourceChannel;		// Channels and Source object
        private string source;
        /// <summary>
        /// Lets InsertItem be marshalled to the UI thread through BeginInvoke, because messages can
        /// arrive on the source channel's thread.
        /// </summary>
        private delegate void InsertItemHandler(ListViewItem Item);
        private Message value;							// Value is a single message
        private int maxMessages;						// Maximum number of messages to hold in the ListView
        private bool gridlines;							// Gridlines enabled or disabled
        private bool headings;							// Column headings are to be displayed
        private string[] sourceFilter;					// Array of valid Source strings
        private int sortColumn;							// Column used to sort the listview items
        private bool sortReversed;						// Whether or not to reverse the sort order
        private PriorityCollection priorities;			// Collection of priority definitions
        private bool useSourceFormat;					// Whether or not to take ToolTip from
        // the Source object
        private bool demoMode;							// Whether a demo item is inserted periodically
        /// <summary>
        /// Set by OnPriorityChanged and cleared in Repaint once the existing rows have been
        /// recoloured, so several priority edits cost one pass.
        /// </summary>
        private bool prtyChanged;						// Flag indicating whether to update the priority color and text
        /// <summary>
        /// Counts accepted messages in demo mode; every tenth one also queues a copy of demoItem
        /// and resets the count to zero.
        /// </summary>
        private int demoMsgCount = 0;				// Count of messages since last demo clock cycle, used when DemoMode is true
        /// <summary>
        /// Cloned for each insert so that the same ListViewItem instance is never added twice,
        /// which a ListView would reject.
        /// </summary>
        private ListViewItem demoItem;				// Pre-constucted item added to list during demo clock cycle
        #endregion
        #region Subscribed Event Handlers
        private ValueChangedEventHandler srcHandler = null;
        private System.ComponentModel.PropertyChangedEventHandler srcPropertyHandler = null;
        private System.ComponentModel.PropertyChangedEventHandler propertyHandler = null;
        private ObjectSearchEventHandler searchHandler = null;
        #endregion
        public Display()
        {
            // This call is required by the Windows.Forms Designer.
            components = null;
            InitializeComponent();
            demoMode = false;
            #region Set defaults directly (not using properties) to avoid notify loops
            sourceChannel = null;
            source = "";
            value = null;
            maxMessages = 100;
            gridlines = true;
            headings = true;
            sourceFilter = null;
            priorities = new PriorityCollection();
            useSourceFormat = true;
            #endregion
            #region Hook object events
            srcHandler = new ValueChangedEventHandler(OnNewMessage);
            srcPropertyHandler = new System.ComponentModel.PropertyChangedEventHandler(OnSourcePropertyChanged);
            propertyHandler = new System.ComponentModel.PropertyChangedEventHandler(OnPriorityChanged);
            searchHandler = new ObjectSearchEventHandler(OnObjectSearch);
            #endregion
            #region Attach events
            priorities.PropertyChanged += propertyHandler;
            priorities.ObjectSearch += searchHandler;
            #endregion

            #region Setup the ListView events
            // The Display itself sorts the ListView items
            listView.ListViewItemSorter = this;
            // Initialize the column sorter.
            sortColumn = -1;
            sortReversed = false;

            demoMsgCount = 0;
            demoItem = new ListViewItem("-");
            demoItem.SubItems.AddRange(new string[] { "-", "-", "-", "Demo" });
            #endregion
            prtyChanged = false;

            // Hook events
            listView.ColumnClick += new ColumnClickEventHandler(OnColumnClicked);
            listView.MouseHover += new EventHandler(OnMouseHover);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SourceChannel = null;	// Unhook the source channel's events
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView = new System.Windows.Forms.ListView();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.timeColumn = new System.Windows.Forms.ColumnHeader();
            this.sourceColumn = new System.Windows.Forms.ColumnHeader();
            this.priorityColumn = new System.Windows.Forms.ColumnHeader();
            this.messageColumn = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.AllowColumnReorder = true;
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(0));
            this.listView.BackColor = System.Drawing.SystemColors.Control;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumn,
            this.timeColumn,
            this.sourceColumn,
            this.priorityColumn,
            this.messageColumn});
            this.listView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.LabelWrap = false;
            this.listView.Location = new System.Drawing.Point(2, 8);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(340, 136);
            this.listView.TabIndex = 0;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // dateColumn
            // 
            this.dateColumn.Text = "Date";
            this.dateColumn.Width = 70;
            // 
            // timeColumn
            // 
            this.timeColumn.Text = "Time";
            // 
            // sourceColumn
            // 
            this.sourceColumn.Text = "Source";
            this.sourceColumn.Width = 50;
            // 
            // priorityColumn
            // 
            this.priorityColumn.Text = "Priority";
            // 
            // messageColumn
            // 
            this.messageColumn.Text = "Message";
            this.messageColumn.Width = 100;
            // 
            // Display
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listView});
            this.Name = "Display";
            this.Size = new System.Drawing.Size(344, 150);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties
        /// <summary>
        /// Current value
        /// </summary>
        [
        Category("Display"),
        DefaultValue(null),
        Description("Current Message")
        ]
        public Message Value
        {
            set
            {
                // Reference comparison, so sending the same Message instance again is ignored,
                // while a new instance with equal content is shown again.
                if (this.value != value)
                {
                    bool success = false;
                    if (value != null)
                    {
                        string priorityText;
                        Color backColor, textColor;

                        // A message is dropped, and Value keeps its previous message, when its
                        // source is filtered out or no priority range covers its priority.
                        if (SourceIsValid(value.Source) &&
                            priorities != null && priorities.Count > 0 &&
                            priorities.GetPriorityInfo(value.Priority, out backColor, out textColor, out priorityText))
                        {
                            ListViewItem item = new ListViewItem(value.Timestamp.ToShortDateString());
                            if (backColor != Color.Empty)
                                item.BackColor = backColor;
                            if (textColor != Color.Empty)
                                item.ForeColor = textColor;
                            // The raw priority is kept so that UpdateListItems can look up the
                            // colours and text again after the Priorities collection changes.
                            item.Tag = value.Priority;
                            item.SubItems.AddRange(new string[] { value.Timestamp.ToLongTimeString(), value.Source, priorityText, value.Text });

                            InsertItemHandler handler = new InsertItemHandler(InsertItem);
                            // Once a window handle exists to marshal to, rows are inserted on the
                            // UI thread some time after this setter returns; before that, at once.
                            bool queue = IsHandleCreated || InvokeRequired;
                            if (queue)
                                BeginInvoke(handler, new object[] { item });
                            else
                                handler(item);
                            if (demoMode)
                            {
                                demoMsgCount++;
                                if (demoMsgCount >= 10)
                                {
                                    if (queue)
                                        BeginInvoke(handler, new object[] { demoItem.Clone() });
                                    else
                                        handler((ListViewItem)demoItem.Clone());
                                    demoMsgCount = 0;
                                }
                            }
                            success = true;
                        }
                    }
                    else // Clear
                        success = true;
                    if (success)
                    {
                        this.value = value;
                        OnPropertyChanged("Value");
                    }
                }
            }
            get { return value; }
        }
        /// <summary>
        /// Source of messages
        /// </summary>
        [
        Category("Display"),
        Description("Source of messages")
        ]
        public Channel SourceChannel
        {
            get { return sourceChannel; }
            set
            {
                if (sourceChannel != value)
                {
                    if (sourceChannel != null)
                    {
                        sourceChannel.ValueChanged -= srcHandler;		// Source changed, remove old handler...
                        sourceChannel.PropertyChanged -= srcPropertyHandler;
                    }
                    sourceChannel = value;							// Set new source...
                    if (sourceChannel != null)
                    {
                        sourceChannel.ValueChanged += srcHandler;	// and hook it's events
                        sourceChannel.PropertyChanged += srcPropertyHandler;
                        SetFormat();
                    }
                    OnPropertyChanged("SourceChannel");
                }
            }
        }

        /// <summary>
        /// Keeps the designer from serializing SourceChannel;
        /// the channel is found again from the Source name.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSourceChannel()
        {
            return false;
        }
        /// <summary>
        /// Name of object to be the Source
        /// </summary>
        [
        Category("Display"),
        Description("Name of object to be the Source"),
        DefaultValue("")
        ]
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                if (source != value)
                {
                    source = value;
                    OnPropertyChanged("Source");
                }
                // Specify that the object be searched for...
                SourceChannel = OnObjectSearch(this.source) as Channel;
            }
        }
        /// <summary>
        /// Maximum number of messages held in the list before old ones are replaced
        /// </summary>
        [
        Category("Display"),
        Description("Maximum number of messages held in the list before old ones are replaced"),
        DefaultValue(100)
        ]
        public int MaximumMessages
        {
            get { return maxMessages; }
            set
            {
                if (maxMessages != value)
                {
                    maxMessages = value;
                    OnPropertyChanged("MaximumMessages");
                }
            }
        }
        /// <summary>
        /// Gridlines enabled
        /// </summary>
        [
        Category("Display"),
        Description("Gridlines enabled"),
        DefaultValue(true)
        ]
        public bool Gridlines
        {
            get { return gridlines; }
            set
            {
                if (gridlines != value)
                {
                    gridlines = value;
                    listView.GridLines = gridlines;
                    OnPropertyChanged("Gridlines");
                }
            }
        }
        /// <summary>
        /// Column headings enabled
        /// </summary>
        [
        Category("Display"),
        Description("Column headings enabled"),
        DefaultValue(true)
        ]
        public bool Headings
        {
            get { return headings; }
            set
            {
                if (headings != value)
                {
                    headings = value;
                    if (!headings)
                        listView.HeaderStyle = ColumnHeaderStyle.None;
                    else
                        listView.HeaderStyle = ColumnHeaderStyle.Clickable;
                    OnPropertyChanged("Headings");
                }
            }
        }
        /// <summary>
        /// Array of valid Source strings.
        /// All Sources are accepted if this property is null
        /// </summary>
        [
        Category("Display"),
        Description("Array of valid Source strings. All Sources are accepted if this property is null"),
        DefaultValue(null)
        ]
        public string[] SourceFilter
        {
            get { return sourceFilter; }
            set
            {
                // Compares array references, so editing the elements of the current array in place
                // raises no change notification, although SourceIsValid reads the new contents on
                // the next message.
                if (sourceFilter != value)
                {
                    sourceFilter = value;
                    OnPropertyChanged("SourceFilter");
                }
            }
        }
        /// <summary>
        /// Tool Tip Text that appears when hovering over the control
        /// </summary>
        [
        Category("Control"),
        Description("Tool Tip Text that appears when hovering over the control"),
        DefaultValue("")
        ]
        public override string ToolTipText
        {
            set
            {
                base.ToolTipText = value;
                SetToolTip(listView);
            }
        }
        /// <summary>
        /// Border Style of the Control
        /// </summary>
        [
            Category("Control"),
            Description("Border Style of the Control"),
            DefaultValue(BorderStyles.None)
        ]
        public override BorderStyles BorderStyle
        {
            set
            {
                base.BorderStyle = value;
                // resized makes the next Repaint move the ListView, resize it and reshape its
                // region to the new display rectangle.
                resized = true;
            }
        }
        /// <summary>
        /// Border width of the Control
        /// </summary>
        [
        Category("Control"),
        Description("Border width of the Control"),
        DefaultValue(0.1)
        ]
        public override double BorderWidth
        {
            set
            {
                base.BorderWidth = value;
                resized = true;
            }
        }
        /// <summary>
        /// Definition of priority colors and text
        /// </summary>
        [
        Category("Display"),
        Description("Definition of priority colors and text"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public PriorityCollection Priorities
        {
            get { return priorities; }
            // Handlers are moved from the old collection to the new one so that edits to a
            // replaced collection no longer recolour this display.
            set
            {
                if (priorities != null)
                {
                    priorities.PropertyChanged -= propertyHandler;
                    priorities.ObjectSearch -= searchHandler;
                }
                priorities = value;
                if (priorities != null)
                {
                    priorities.PropertyChanged += propertyHandler;
                    priorities.ObjectSearch += searchHandler;
                }
                OnPropertyChanged("Priorities");
            }
        }
        /// <summary>
        /// Priorities are serialized only when they differ from the default
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializePriorities()
        {
            // Throws NullReferenceException if Priorities has been set to null.
            return !priorities.IsDefaultState();
        }
        /// <summary>
        /// The Shape of the control (Rectangle, Rounded Rectangle, Ellipse)
        /// </summary>
        [
        Category("Control"),
        Description("The Shape of the control (Rectangle, Rounded Rectangle, Ellipse)"),
        DefaultValue(Shapes.Rect)
        ]
        public override Shapes Shape
        {
            get
            {
                return base.Shape;
            }
            set
            {
                base.Shape = value;
                resized = true;
            }
        }

        /// <summary>
        /// Corner radius (pixels) of the rounded rectangular shape
        /// </summary>
        [
        Category("Control"),
        Description("Corner radius (pixels) of the rounded rectangular shape"),
        DefaultValue(20)
        ]
        public override int CornerRadius
        {
            get { return base.CornerRadius; }
            set
            {
                base.CornerRadius = value;
                resized = true;
            }
        }
        /// <summary>
        /// If true, the Display gets its ToolTip from its Source channel
        /// </summary>
        [
        Category("Display"),
        Description("If true, the Display gets its ToolTip from its Source channel"),
        DefaultValue(true)
        ]
        public bool UseSourceFormat
        {
            get { return useSourceFormat; }
            set
            {
                if (useSourceFormat != value)
                {
                    useSourceFormat = value;
                    if (useSourceFormat)
                        SetFormat();
                    OnPropertyChanged("UseSourceFormat");
                }
            }
        }
        #endregion

        #region Class Interface methods
        /// <summary>
        /// Clears the ListView
        /// </summary>
        public void Clear()
        {
            listView.Items.Clear();
        }
        #endregion

        #region Overrides
        #region Visual Override Functions
        /// <summary>
        /// Repaint the Display
        /// </summary>
        /// <param name="FullRedraw">True if full redraw required, otherwise a quick refresh is sufficient.</param>
        /// <param name="g">Graphics object to use for updating the Display</param>
        protected override void Repaint(bool FullRedraw, Graphics g)
        {
            // Must run before the resized block, which places the ListView from DisplayRectangle.
            CalculateDisplayRectangle();

            base.Repaint(FullRedraw, g);
            // If the control has been resized or shape/border properties have
            // changed then..
            if (resized)
            {
                listView.Location = new Point(DisplayRectangle.X, DisplayRectangle.Y);
                listView.Size = new Size(DisplayRectangle.Width, DisplayRectangle.Height);
                SetListViewRegion();
                // Limit the size of the Message column only...
                int remainder = listView.Width - dateColumn.Width - timeColumn.Width - sourceColumn.Width - priorityColumn.Width;
                // The message column takes the leftover width but never less than 100 pixels; with
                // a 340 pixel list and 70+60+50+60 for the other columns it gets 100.
                messageColumn.Width = Math.Max(remainder, 100);
                resized = false;
            }
            if (prtyChanged)
            {
                UpdateListItems();
                prtyChanged = false;
            }
        }
        /// <summary>
        /// Backcolor property has changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            listView.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }
        /// <summary>
        /// Forecolor property has changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnForeColorChanged(EventArgs e)
        {
            listView.ForeColor = ForeColor;
            base.OnForeColorChanged(e);
        }
        #endregion
        #region Event Handlers
        private void OnColumnClicked(object Sender, ColumnClickEventArgs e)
        {
            // A second click on the same column reverses the order, and a click on a new column
            // sorts it ascending.
            if (sortColumn == e.Column)
                sortReversed = !sortReversed;
            else
            {
                sortColumn = e.Column;
                sortReversed = false;
            }
            listView.Sort();
        }
        private void OnMouseHover(object Sender, EventArgs e)
        {
        }
        /// <summary>
        /// Mouse is dragged over the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // If AllowDrop is true and text data is available...
            if (AllowDrop && e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
            base.OnDragEnter(e);
        }
        /// <summary>
        /// Dragged and dropped data releases over this control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            // If AllowDrop is true and text data is available...
            if (AllowDrop && e.Data.GetDataPresent(DataFormats.Text))
                Source = e.Data.GetData(DataFormats.Text).ToString();
            base.OnDragDrop(e);
        }
        #endregion
        #endregion
        #region Utility Functions
        /// <summary>
        /// Inserts a new item to the display ListView at the insert point
        /// </summary>
        private void InsertItem(ListViewItem Item)
        {
            listView.BeginUpdate();
            // The list is newest first, so the bottom row is the oldest; with maxMessages 100 the
            // 101st insert removes row 99 first.
            if (listView.Items.Count > (maxMessages - 1))
                // Remove last message in the list if exceeding maximum number allowed
                listView.Items.RemoveAt(listView.Items.Count - 1);
            // Remember the current visible bottom so we can bring other controls that might be
            // positioned over this display back up
            ListViewItem lastItem;
            // The bottom position is only kept when the user has scrolled away from the top; at
            // the top, new rows simply push older ones down.
            if ((listView.TopItem != null) && (listView.TopItem.Index > 0))
            {
                int index = listView.Height;
                do
                {
                    // Scans upward from the bottom edge at x=10 until it finds a row, so index
                    // ends just above the lowest visible pixel row.
                    lastItem = listView.GetItemAt(10, index);
                    index--;
                } while ((index >= 0) && (lastItem == null));
                // When the lowest row found is partly hidden below the edge, the row above it is
                // used. If that row is row 0, Index - 1 is -1 and the lookup throws.
                if ((lastItem != null) && (listView.GetItemRect(lastItem.Index).Bottom > (index + 2)))
                    // Last item might also be cut off, so reset to the item that is above it!
                    lastItem = listView.Items[lastItem.Index - 1];
            }
            else
                lastItem = null;
            listView.Items.Insert(0, Item);		// Insert at the top
            if (lastItem != null)
                lastItem.EnsureVisible();
            listView.EndUpdate();
        }

        /// <summary>
        /// Update the colors and Text of displayed items
        /// </summary>
        private void UpdateListItems()
        {
            listView.BeginUpdate();
            foreach (ListViewItem item in listView.Items)
            {
                Color backColor, textColor;
                string priorityText;
                // The Tag holds the int priority stored by the Value setter; a row without a Tag
                // converts to 0.
                long priority = Convert.ToInt32(item.Tag);

                priorities.GetPriorityInfo(priority, out backColor, out textColor, out priorityText);
                if (backColor != Color.Empty)
                    item.BackColor = backColor;
                if (textColor != Color.Empty)
                    item.ForeColor = textColor;
                // Sub-item 3 is the Priority column; if no range matches, it shows the number
                // itself.
                item.SubItems[3].Text = priorityText;
            }
            listView.EndUpdate();
        }

        /// <summary>
        /// The Display shape is applied to the ListView child ...
        /// </summary>
        private void SetListViewRegion()
        {
            // A rectangle needs no clipping region; other shapes clip the ListView so that it does
            // not paint outside the control's outline. The replaced region is disposed.
            Region oldRegion = listView.Region;
            if (shape == Shapes.Rect)
                listView.Region = null;
            else
            {
                Rectangle rect = new Rectangle(0, 0, DisplayRectangle.Width, DisplayRectangle.Height);
                System.Drawing.Drawing2D.GraphicsPath path = CalculateShapePath(rect, shape);
                listView.Region = new Region(path);
                // Region copies the path data, so the path can be disposed here.
                path.Dispose();
            }
            if (oldRegion != null)
                oldRegion.Dispose();
        }
        /// <summary>
        /// Set the format from the source object
        /// </summary>
        private void SetFormat()
        {
            if (useSourceFormat)
            {
                // Only an InfoChannel carries a ToolTip; with any other channel the current
                // ToolTipText is left unchanged.
                InfoChannel info = sourceChannel as InfoChannel;
                if (info != null)
                    ToolTipText = (info.ToolTip != null) ? info.ToolTip : "";
            }
        }
        /// <summary>
        /// Checks if the source string is one of the desired ones
        /// If sourceFilter is null, all sources are valid
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        private bool SourceIsValid(string Source)
        {
            // A null or empty filter accepts every source. Matching is exact and case-sensitive.
            if ((sourceFilter == null) || (sourceFilter.Length == 0))
                return true;
            else
            {
                foreach (string str in sourceFilter)
                {
                    if (str == Source)
                        return true;
                }
            }
            return false;
        }
        #endregion

        #region System.Collections.IComparer Interface Implementation
        /// <summary>
        /// Compares two item used for sorting.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            ListViewItem item1 = (ListViewItem)x;
            ListViewItem item2 = (ListViewItem)y;

            //Determine whether the sort order is ascending or descending.
            int retVal;
            switch (sortColumn)
            {
                case 0:
                    // The date and time columns are parsed back from their displayed text, so the
                    // culture must be the same one the rows were formatted with or Parse throws.
                    DateTime date1 = DateTime.Parse(item1.SubItems[0].Text);
                    DateTime date2 = DateTime.Parse(item2.SubItems[0].Text);
                    if (sortReversed == false)
                        retVal = date1.CompareTo(date2);
                    else
                        retVal = date2.CompareTo(date1);
                    break;
                case 1:
                    // Parsing a time string alone yields today's date, so only the time of day
                    // decides the order.
                    DateTime time1 = DateTime.Parse(item1.SubItems[1].Text);
                    DateTime time2 = DateTime.Parse(item2.SubItems[1].Text);
                    if (sortReversed == false)
                        retVal = time1.CompareTo(time2);
                    else
                        retVal = time2.CompareTo(time1);
                    break;
                case 2:
                // Source, priority text and message are compared as strings using the current
                // culture, so the priority column orders by label, not by number.
                case 3:
                case 4:
                    if (sortReversed == false)
                        retVal = item1.SubItems[sortColumn].Text.CompareTo(item2.SubItems[sortColumn].Text);
                    else
                        retVal = item2.SubItems[sortColumn].Text.CompareTo(item1.SubItems[sortColumn].Text);
                    break;
                default:
                    retVal = 0;
                    break;
            }
            return retVal;
        }
        #endregion

        #region Event handlers from Source object and Priorities collection
        /// <summary>
        /// Receives the Source objects value
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="Val"></param>
        private void OnNewMessage(IChannel Sender, CyveDex.Values.Value Val)
        {
            // Values that are not Messages are wrapped with source "?" and priority 0, so they
            // appear only if "?" passes the filter and some priority range covers 0.
            if ((Val == null) || (Val is Message))
                Value = Val as Message;
            else		// Some other random type...
                Value = new Message(Val.ToString(), "?", 0);
        }
        /// <summary>
        /// Something about the source channel has changed, look for ToolTip change only
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ToolTip")
                SetFormat();
        }
        // We need to update the existing list items
        private void OnPriorityChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            prtyChanged = true;
            // Recolouring is left to Repaint on the UI thread, because the collection may change
            // on another thread.
            AddToQueue(false);
        }
        #endregion
        #region Connect and Disconnect methods
        public override void Connect()
        {
            if (priorities != null)
                priorities.Connect();
        }
        public override void Disconnect()
        {
            if (priorities != null)
                priorities.Disconnect();
        }
        #endregion
    }
}
