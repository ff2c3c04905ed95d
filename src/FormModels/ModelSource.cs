/*
 * Builds a sortable bound list of T by passing each business object to T's one-argument
 * constructor.
 */
using System;
using System.Collections.Generic;

using FIBUGUI.Classes;

namespace FIBUGUI.FormModels
{
    public class ModelSource<T>
    {
        private SortableBindingList<T> list;

        public ModelSource(IEnumerable<Object> businessObjects)
        {
            this.list = new SortableBindingList<T>(); 
            foreach(var businessObject in businessObjects)
            {
                // Reflection looks for a public constructor of T that accepts the object and
                // throws MissingMethodException if none fits. For example,
                // ModelSource<ProductModel> needs every item to be a Product.
                this.list.Add((T)Activator.CreateInstance(typeof(T), new object[] { businessObject })); 
            }
        }

        public IList<T> List
        {
            get
            {
                return this.list;  
            }
        }
    }
}
