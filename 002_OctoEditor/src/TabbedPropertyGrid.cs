namespace OctoEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// This class served as a wrapper for the PropertyGrid.
    /// It causes it to be a property grid that supports all of the wrapped
    /// functionality in the property grid. The class gets all of the internal
    /// fields that it needs using reflection.
    /// </summary>
    public class TabbedPropertyGrid : PropertyGrid
    {
        /// <summary>
        /// the control that holds the description area that is at the bottom
        /// of the property grid.
        /// </summary>
        Control docComment = null;

        /// <summary>
        /// the control that holds the property grid itself
        /// </summary>
        Control propertyGridView = null;

        /// <summary>
        /// the type of the DocComment object that holds the description area
        /// at the bottom of the control
        /// </summary>
        Type docCommentType = null;

        /// <summary>
        /// the property info for the 'lines' property in the DocComment object
        /// </summary>
        PropertyInfo linesProperty = null;

        /// <summary>
        /// the number of lines that the description area should occupy.
        /// </summary>
        int descriptionAreaLineCount = 2;

        /// <summary>
        /// true if the size change of the doc comment was mode by the user
        /// (default to true)
        /// </summary>
        bool sizeChangeIsFromUser = true;

        /// <summary>
        /// Initializes a new instance of the TabbedPropertyGrid class.
        /// </summary>
        public TabbedPropertyGrid()
        {
            // loop through all of the controls contained in the PropertyGrid
            foreach (Control control in this.Controls)
            {
                // get the type of the actual control
                Type type = control.GetType();

                // if the type name is DocComment, then we know we have the
                // description area at the bottom of the PropertyGrid
                if (type.Name == "DocComment")
                {
                    // save the type
                    this.docCommentType = type;

                    // save the control
                    this.docComment = control;

                    // get the property with the name 'Lines'
                    this.linesProperty = this.docCommentType.GetProperty("Lines");

                    // use reflection to set the internal userSized field
                    // to true -- this allows us to programmatically control
                    // the size of the description area
                    FieldInfo sizedField = this.docCommentType.BaseType.GetField(
                        "userSized",
                        BindingFlags.Instance | BindingFlags.NonPublic);
                    // The userSized field is declared on the base type of DocComment, which is why
                    // it is looked up on BaseType. The constructor relies on these internal names:
                    // if the field is not found, GetField returns null and this line throws.
                    sizedField.SetValue(this.docComment, true);
                }
                else if (type.Name == "PropertyGridView")
                {
                    // save the property grid view control
                    this.propertyGridView = control;
                }
            }

            // Mono's grid has no DocComment: its help area is the help_panel field, and its
            // PropertyGridView is the only child of the grid's first control.
            if (this.docComment == null)
            {
                this.docComment = (Control)typeof(PropertyGrid).GetField("help_panel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                this.propertyGridView = this.Controls[0].Controls[0];
            }

            // register for the size changed event of the doc comment control
            this.docComment.SizeChanged +=
                new EventHandler(this.HandleDocCommentSizeChanged);
        }

        /// <summary>
        /// Hooks the grid into the owner form's key handling. KeyPreview lets the form see keys
        /// before the focused child control, which is what allows Left and Right to be taken here
        /// (Mono's view takes Tab before that, so ProcessCmdKey takes Tab). Each call
        /// adds another handler, so calling this twice for one form runs the key handling twice per
        /// key.
        /// </summary>
        public void SetParent(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }

            form.KeyPreview = true;

            // register for the key down event of the owner form
            form.KeyDown += this.Form_KeyDown;
        }

        /// <summary>
        /// Handles key down events that are sent to the owner form.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">KeyEventArgs e</param>
        void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed while focus is elsewhere in the form are left to the form.
            if (this.ContainsFocus == false)
            {
                return;
            }

            // This runs for every key, but it only acts on Left and Right over an EnumLiteral row,
            // so it never sees Tab.
            HandleEnumCycle(e);

            // we want to consume tabs so that they can be used to select
            // the next grid item instead of the next control in the owner
            // forms tab order
            if (e.KeyCode == Keys.Tab)
            {
                HandleTab(e);
            }
        }

        /// <summary>
        /// Mono's grid view takes Tab in its ProcessDialogKey (to focus the value box), which runs
        /// before the owner form sees the key, so Tab and Shift+Tab are taken here, before it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            KeyEventArgs e = new KeyEventArgs(keyData);
            if (e.KeyCode == Keys.Tab)
            {
                HandleTab(e);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void HandleBoolCycle(KeyEventArgs e)
        {
            GridItem item = this.SelectedGridItem;
            if (item == null)
            {
                return;
            }
            if (item.PropertyDescriptor != null && item.PropertyDescriptor.PropertyType == typeof(bool))
            {
                bool b = (bool)item.Value;
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Space)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    item.PropertyDescriptor.SetValue(item, !b);
                    Editor.Instance.SceneAttributes.sceneNodePropertyGrid.Refresh();
                }
            }
        }

        /// <summary>
        /// Left and Right step an EnumLiteral row's value. The new text is written only when it
        /// differs from the text before the step, so a step that returns the same value writes
        /// nothing.
        /// </summary>
        void HandleEnumCycle(KeyEventArgs e)
        {
            GridItem item = this.SelectedGridItem;
            if (item == null)
            {
                return;
            }
            if (item.PropertyDescriptor != null && item.PropertyDescriptor.PropertyType == typeof(EnumLiteral))
            {
                EnumLiteral m = (EnumLiteral)item.Value;
                if (e.KeyCode == Keys.Right)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    // This is captured before the step, so the comparison is against the value
                    // that was shown when the key was pressed.
                    string preValue = m.ToString();
                    string nextValue = m.incrementIndex();
                    if (nextValue != preValue)
                        item.PropertyDescriptor.SetValue(item, nextValue);
                }
                else if (e.KeyCode == Keys.Left)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    string preValue = m.ToString();
                    string nextValue = m.decrementIndex();
                    if (nextValue != preValue)
                        item.PropertyDescriptor.SetValue(item, nextValue);
                }
            }
        }

        /// <summary>
        /// Handle tab key down events that are sent the owner form.  By consuming
        /// this event we are causing the tab key to be consumed by the property
        /// grid to select the next grid item.
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        void HandleTab(KeyEventArgs e)
        {
            // eat the key press
            e.Handled = true;
            // SuppressKeyPress also keeps the character from reaching the focused control, so the
            // tab is never typed into an open editor.
            e.SuppressKeyPress = true;

            // get the selected grid item
            GridItem selectedItem = this.SelectedGridItem;
            GridItem parent = selectedItem;
            if (selectedItem == null)
            {
                // this really should never happen, but just in case...
                return;
            }

            // find the root grid item
            while (parent.GridItemType != GridItemType.Root)
            {
                // This assumes every chain of parents ends at a Root item.
                parent = parent.Parent;
            }

            // find all grid entries recursively -- we need them all in one list for
            // this to work properly
            List<GridItem> gridItems = new List<GridItem>();
            // The flattened list is in display order. Category rows are skipped, and each property
            // is followed by its children when expanded, so Tab only visits rows the user can see.
            FindItems(parent, gridItems);

            // find out where the selected item is in the list
            int selectedItemIndex = gridItems.IndexOf(selectedItem);

            // With five rows and index 2 selected, Tab selects index 3 and Shift+Tab selects index
            // 1. From index 4, Tab does nothing. If the selected row is not in the list, such as a
            // category, IndexOf gives -1: Tab then selects index 0 and Shift+Tab does nothing.
            int nextItemIndex = selectedItemIndex;

            // if we are going backwards, we won't support wrapping from
            // bottom to top here, but you could do this here and it would
            // work fine.
            if (e.Shift)
            {
                nextItemIndex = selectedItemIndex - 1;
                if (nextItemIndex < 0)
                {
                    return;
                }
            }
            else
            {
                // find out what the next item is
                nextItemIndex = selectedItemIndex + 1;
                if (nextItemIndex >= gridItems.Count)
                {
                    // we went through all of them, just break out.
                    // if we wanted to wrap, we could do it here too.
                    return;
                }
            }

            // set the selected item to the next item
            this.SelectedGridItem = gridItems[nextItemIndex];
        }

        /// <summary>
        /// Given the root grid item of the property grid, this method will
        /// find every item in the grid and will add it to the end of the
        /// gridItems list.
        /// </summary>
        /// <param name="item">root grid item of the prop grid</param>
        /// <param name="gridItems">list of items that the method will walk</param>
        void FindItems(GridItem item, List<GridItem> gridItems)
        {
            // GridItemType values not listed here are skipped. ArrayValue items are never added,
            // and neither are their children.
            switch (item.GridItemType)
            {
                case GridItemType.Category:
                case GridItemType.Root:
                    // if this grid item is a root or category item, we
                    // need to iterate through its children
                    foreach (GridItem childItem in item.GridItems)
                    {
                        FindItems(childItem, gridItems);
                    }
                    break;
                case GridItemType.Property:
                    // if it is a property item, we will add it to the
                    // list
                    gridItems.Add(item);

                    // then if it is expanded, we will interate the child
                    // items and continue adding them to the list.
                    if (item.Expanded)
                    {
                        foreach (GridItem childItem in item.GridItems)
                        {
                            FindItems(childItem, gridItems);
                        }
                    }
                    break;

                case GridItemType.ArrayValue:
                    // if it is array value, we will completley ignore it
                    break;
            }
        }

        #region Description Area Changed Events

        /// <summary>
        /// the event will be called whenever the description area of the property
        /// grid is resized by the user.
        /// </summary>
        public event EventHandler UserChangedDescriptionAreaSize;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the number of lines that the description area of the
        /// property grid occupies.
        /// </summary>
        public int DescriptionAreaLineCount
        {
            get { return this.descriptionAreaLineCount; }
            set
            {
                // Zero is accepted, which means a description area with no text lines.
                if (value < 0)
                {
                    throw new ArgumentException("The value cannot be less than zero.");
                }

                // These are only filled by the constructor's reflection scan.
                if (this.docCommentType == null ||
                    this.docComment == null ||
                    this.propertyGridView == null ||
                    this.linesProperty == null)
                {
                    // Mono's help area has no line count, so there the count is only kept.
                    this.descriptionAreaLineCount = value;
                    return;
                }

                try
                {
                    // The size changes below are made with sizeChangeIsFromUser set to false.
                    // Without that, HandleDocCommentSizeChanged would report them as a user drag
                    // and raise UserChangedDescriptionAreaSize.
                    int oldHeight = this.docComment.Height;
                    // This reads the cached count rather than the control, so a rejected change
                    // restores the last accepted count.
                    int oldLines = this.DescriptionAreaLineCount;

                    // the following size changes are not made by the user
                    this.sizeChangeIsFromUser = false;

                    this.linesProperty.SetValue(this.docComment, value, null);

                    // This is positive when the area grew. For example, growing from 2 to 4 lines
                    // might add 26 pixels: the view then shrinks by 26 and the description top
                    // moves up by 26, which keeps its bottom edge in place.
                    int heightAdjust = this.docComment.Height - oldHeight;

                    // make sure the property grid is big enough to show the
                    // description area
                    if ((this.docComment.Top - heightAdjust) > this.propertyGridView.Top)
                    {
                        // make the property grid view smaller
                        this.propertyGridView.Height -= heightAdjust;

                        // make the description area taller
                        this.docComment.Top -= heightAdjust;

                        // save off the value
                        this.descriptionAreaLineCount = value;
                    }
                    else
                    {
                        // restore the value
                        this.linesProperty.SetValue(this.docComment, oldLines, null);
                    }
                }
                catch (TargetInvocationException)
                {
                    // if this exception occures it is most likely because
                    // the property grid was too small to accomodate the
                    // change that was trying to be made
                }
                // enable the doc comment size changed event
                this.sizeChangeIsFromUser = true;
                // The grid is refreshed even when the change was rejected or threw.
                this.Refresh();
            }
        }

        /// <summary>
        /// Setting this moves the description's top edge by the height change and resizes the view
        /// by the same amount, so the bottom stays fixed. The set is ignored if the new top would
        /// not stay below the view's top. These changes are not flagged as programmatic, so the
        /// SizeChanged handler treats them as user changes: it updates the cached line count and
        /// raises UserChangedDescriptionAreaSize.
        /// </summary>
        public int DescriptionAreaHeight
        {
            get
            {
                return this.docComment.Height;
            }
            set
            {
                // For example, going from height 40 to 60 gives a change of 20: the top moves up
                // 20 and the view loses 20.
                int change = value - this.docComment.Height;
                if ((this.docComment.Top - change) > this.propertyGridView.Top)
                {
                    this.docComment.Height = value;
                    this.docComment.Top -= change;
                    this.propertyGridView.Height -= change;
                    this.Refresh();
                }
            }
        }

        #endregion

        /// <summary>
        /// this method will cause the UserChangedDescriptionAreaSize event to be raised.
        /// </summary>
        /// <param name="e">empty event args</param>
        protected void OnUserChangedDescriptionAreaSize(EventArgs e)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            EventHandler handler = this.UserChangedDescriptionAreaSize;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// handles the size changed event of the doc comment control
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        void HandleDocCommentSizeChanged(object sender, EventArgs e)
        {
            // if the size change is from the user, which means the user is
            // adjusting the splitter between the property grid view and the
            // description area, then we will fire an event to notify the
            // outside world that the description area was resized
            if (this.sizeChangeIsFromUser && this.linesProperty != null)
            {
                try
                {
                    // Lines is re-read so the cached count follows the size the user dragged to.
                    this.descriptionAreaLineCount = (int)this.linesProperty.GetValue(this.docComment, null);
                    this.OnUserChangedDescriptionAreaSize(EventArgs.Empty);
                }
                catch (TargetInvocationException)
                {
                    // if this exception occures it is most likely because
                    // the property grid was too small to accomodate the
                    // change that was trying to be made
                }
            }
        }
    }
}
