/*
 * Defines a Habanero business object for one column of a template, held in the property store.
 * TmfOrder does double duty: it sets the sort order through CompareTo, and TemplateFilter uses it
 * as the index into a record array. Each field points back to its Template and may carry its own
 * filters.
 */
using System;
using Habanero.Base;
using Habanero.BO;
using Habanero.BO.ClassDefinition;

namespace GalvaRa.Objects {
	public class TemplateField : BusinessObject, IComparable {
		public virtual int? TmfId {
			get { return (int?) this.GetPropertyValue("TmfId"); }
			set { this.SetPropertyValue("TmfId", value); }
		}

		public virtual string TmfName {
			get { return (string) this.GetPropertyValue("TmfName"); }
			set { this.SetPropertyValue("TmfName", value); }
		}

		/// <summary>
		/// Used by ApplyFilter as the position of this field's value in a record array, so it must
		/// be a valid index there.
		/// </summary>
		public virtual int? TmfOrder {
			get { return (int?) this.GetPropertyValue("TmfOrder"); }
			set { this.SetPropertyValue("TmfOrder", value); }
		}

		public virtual string TmfType {
           get { return (string)this.GetPropertyValue("TmfType"); }
			set { this.SetPropertyValue("TmfType", value); }
		}

        public virtual string TmfFormat {
            get { return (string)this.GetPropertyValue("TmfFormat"); }
            set { this.SetPropertyValue("TmfFormat", value); }
        }

        public virtual bool? TmfDeleted {
			get { return (bool?) this.GetPropertyValue("TmfDeleted"); }
			set { this.SetPropertyValue("TmfDeleted", value); }
		}

		public virtual int? TmpId {
			get { return (int?) this.GetPropertyValue("TmpId"); }
			set { this.SetPropertyValue("TmpId", value); }
		}

       public virtual string TmfFieldType {
			get { return (string) this.GetPropertyValue("TmfFieldType"); }
			set { this.SetPropertyValue("TmfFieldType", value); }
		}

		public virtual Template Template {
			get { return this.Relationships.GetRelatedObject<Template>("Template"); }
			set { this.Relationships.SetRelatedObject("Template", value); }
		}

		public virtual BusinessObjectCollection<TemplateFilter> TemplateFilters {
			get {
				return this.Relationships.GetRelatedCollection<TemplateFilter>("TemplateFilters");
			}
		}

        /// <summary>
        /// TmfOrder is read with .Value, so it must be set. Example: order 7, name "Amount", type
        /// "Decimal", format "0.00" gives "007. Amount - Decimal (0.00)".
        /// </summary>
        public override string ToString() {
            return TmfOrder.Value.ToString("000") + ". " + TmfName + " - " + TmfType + " (" + TmfFormat + ")";
        }

        /// <summary>
        /// Sorts ascending by TmfOrder. With a null order on either side, both lifted comparisons
        /// are false, so 0 is returned and the pair counts as equal. Passing anything other than a
        /// TemplateField throws InvalidCastException at the cast.
        /// </summary>
        public int CompareTo(object o) {
            TemplateField item = (TemplateField)o;

            if (this.TmfOrder < item.TmfOrder) {
                return -1;
            }
            if (this.TmfOrder > item.TmfOrder) {
                return 1;
            }
            return 0;
        }
    }
}
