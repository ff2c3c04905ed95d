/*
 * Base for the grid row wrappers: it keeps the business object it was given, never reassigns it,
 * and hides it from bound columns.
 */
using System.ComponentModel;

namespace FIBUGUI.FormModels
{
    public abstract class Model<T>
    {
        private T businessObject;

        public Model(T businessObject)
        {
            this.businessObject = businessObject; 
        }

        [Browsable(false)]
        public T BusinessObject
        {
            get
            {
                return this.businessObject;
            }
        }
    }
}
