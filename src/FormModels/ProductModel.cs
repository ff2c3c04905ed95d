/*
 * Wraps a Product as a grid row that shows only the acquirer name and brand. The id, acquirer id,
 * card type and active flag are hidden columns that code can still read. Every getter reads the
 * business object directly.
 */
using System.ComponentModel;

using FIBUExport.Configuration.ProductFolder;

namespace FIBUGUI.FormModels
{
    public class ProductModel : Model<Product>
    {
        public ProductModel(Product businessObject)
            : base(businessObject)
        {
        }


        /// <summary>
        /// The headers here are fixed DisplayName text, not resource keys as in the other models.
        /// </summary>
        [Browsable(true)]
        [DisplayName("Acquirer")]
        public string AcquirerName
        {
            get
            {
                return this.BusinessObject.AcquirerName; 
            }
        }

        [Browsable(true)]
        [DisplayName("Brand")]
        public string Brand
        {
            get
            {
                return this.BusinessObject.Brand;
            }
        }


        [Browsable(false)]
        [DisplayName(" ")]
        public int ProductId
        {
            get
            {
                return this.BusinessObject.ProductId;
            }
        }

        [Browsable(false)]
        [DisplayName(" ")]
        public string AcquirerId
        {
            get
            {
                return this.BusinessObject.AcquirerId;
            }
        }

        [Browsable(false)]
        [DisplayName(" ")]
        public int CardType
        {
            get
            {
                return this.BusinessObject.CardType;
            }
        }

        [Browsable(false)]
        [DisplayName(" ")]
        public bool Active
        {
            get
            {
                return this.BusinessObject.Active;
            }
        }
    }
}
