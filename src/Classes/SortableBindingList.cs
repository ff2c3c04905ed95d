/*
 * A binding list that also acts as an ITypedList, so bound controls get T's browsable property
 * descriptors. The descriptors are read once in the constructor, and Sort can reorder them by
 * name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FIBUGUI.Classes
{
    [Serializable]         
    public class SortableBindingList<T> : BindingList<T>, ITypedList
    {
        #region Fields
        /// <summary>
        /// Left out of serialization.
        /// </summary>
        [NonSerialized]
        private PropertyDescriptorCollection properties = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Liest die sichtbaren Eigenschaften von T
        /// </summary>
        public SortableBindingList()
        {
            // The Browsable(true) filter drops properties marked Browsable(false); unmarked
            // properties still match by default.
            PropertyDescriptorCollection col =
                TypeDescriptor.GetProperties(typeof(T), new Attribute[] { new BrowsableAttribute(true) });
            this.properties = col;
        }

        #endregion

        #region ITypedList Members

        /// <summary>
        /// Sortiert die Eigenschaften von T alphabetisch
        /// </summary>
        public PropertyDescriptorCollection Sort()
        {
            // Replaces the cache, so later GetItemProperties calls return the sorted order.
            this.properties = this.properties.Sort();

            return properties;
        }
        #endregion

        public PropertyDescriptorCollection GetItemProperties
            (PropertyDescriptor[] listAccessors)
        {
            PropertyDescriptorCollection propCol = null;
            // Null accessors ask for the items' own columns; otherwise only the first accessor's
            // type is resolved.
            if (listAccessors == null)
                propCol = this.properties;
            else
                propCol = ListBindingHelper.GetListItemProperties
                    (listAccessors[0].PropertyType);
            return propCol;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }
    }

}
