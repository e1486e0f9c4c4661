/*
 * Defines a Habanero business object for a text filter on a template's records, plus ApplyFilter,
 * which tests one record against it. With a TemplateField linked, only that field's column is
 * checked. Otherwise every field of the parent Template is tried until one matches. The case,
 * exact and inverse flags live in the property store. isSelected is a plain instance field outside
 * that store.
 */
using System;
using Habanero.Base;
using Habanero.BO;
using Habanero.BO.ClassDefinition;

namespace GalvaRa.Objects {
    public class TemplateFilter : BusinessObject, IComparable {
        /// <summary>
        /// Held only on this instance. It is not written through SetPropertyValue like the other
        /// values.
        /// </summary>
        private bool tmtSelected=false;
        
        public bool isSelected {
            get { return tmtSelected; }
            set { tmtSelected = value; }
        }

        /// <summary>
        /// Reads each column as record[TmfOrder]. TmtCaseMatch, TmtExactMatch and TmtDoesntMatch
        /// are read with .Value, so all must be set. Example with find text "abc" and value
        /// "xABCy": case-insensitive gives "XABCY" contains "ABC", so true. Case-sensitive gives
        /// false. Exact gives false. TmtDoesntMatch then flips whichever result is reached.
        /// </summary>
        public bool ApplyFilter(object[] record) {
           bool recordFound=false;

           if (this.TemplateField == null) {
               // recordFound carries over between fields and the loop stops at the first true. So
               // in the contains modes the result is true when any field matches.
               foreach (TemplateField tmpField in this.Template.TemplateFields) {
                   if (!this.TmtCaseMatch.Value && record[tmpField.TmfOrder.Value].ToString().ToUpper().Contains(this.TmtFindText.ToUpper()))
                       recordFound = true;
                   if (this.TmtCaseMatch.Value && record[tmpField.TmfOrder.Value].ToString().Contains(this.TmtFindText))
                       recordFound = true;
                   // These two exact checks run after the contains checks and between them always
                   // set recordFound. When TmtExactMatch is on, whole-string equality decides,
                   // whatever the contains checks found.
                   if (this.TmtExactMatch.Value && record[tmpField.TmfOrder.Value].ToString() == this.TmtFindText)
                       recordFound = true;
                   if (this.TmtExactMatch.Value && record[tmpField.TmfOrder.Value].ToString() != this.TmtFindText) // nt doesnt match
                       recordFound = false;  

                   if (recordFound) break;
               }
           }
           else {
               TemplateField tmpField = this.TemplateField;
               if (!this.TmtCaseMatch.Value && record[tmpField.TmfOrder.Value].ToString().ToUpper().Contains(this.TmtFindText.ToUpper()))
                   recordFound = true;
               if (this.TmtCaseMatch.Value && record[tmpField.TmfOrder.Value].ToString().Contains(this.TmtFindText))
                   recordFound = true;
               if (this.TmtExactMatch.Value && record[tmpField.TmfOrder.Value].ToString() == this.TmtFindText)
                   recordFound = true;
               if (this.TmtExactMatch.Value && record[tmpField.TmfOrder.Value].ToString() != this.TmtFindText) // nt doesnt match
                   recordFound = false;            
           }

            // Applied after either branch, so inversion covers both the single-field and the
            // all-fields search.
            if (this.TmtDoesntMatch.Value)  // mt doesnt match
                return (!recordFound);
            return recordFound;
        }

		public virtual int? TmtId {
			get { return (int?) this.GetPropertyValue("TmtId"); }
			set { this.SetPropertyValue("TmtId", value); }
		}

		public virtual string TmtName {
			get { return (string) this.GetPropertyValue("TmtName"); }
			set { this.SetPropertyValue("TmtName", value); }
		}

		/// <summary>
		/// The key CompareTo sorts by.
		/// </summary>
		public virtual int? TmtOrder {
			get { return (int?) this.GetPropertyValue("TmtOrder"); }
			set { this.SetPropertyValue("TmtOrder", value); }
		}

		public virtual int? TmfId {
			get { return (int?) this.GetPropertyValue("TmfId"); }
			set { this.SetPropertyValue("TmfId", value); }
		}

		public virtual string TmtFindText {
			get { return (string) this.GetPropertyValue("TmtFindText"); }
			set { this.SetPropertyValue("TmtFindText", value); }
		}

		public virtual bool? TmtCaseMatch {
			get { return (bool?) this.GetPropertyValue("TmtCaseMatch"); }
			set { this.SetPropertyValue("TmtCaseMatch", value); }
		}

		public virtual bool? TmtExactMatch {
			get { return (bool?) this.GetPropertyValue("TmtExactMatch"); }
			set { this.SetPropertyValue("TmtExactMatch", value); }
		}

		public virtual bool? TmtDoesntMatch {
			get { return (bool?) this.GetPropertyValue("TmtDoesntMatch"); }
			set { this.SetPropertyValue("TmtDoesntMatch", value); }
		}

		public virtual bool? TmtDeleted {
			get { return (bool?) this.GetPropertyValue("TmtDeleted"); }
			set { this.SetPropertyValue("TmtDeleted", value); }
		}

		public virtual int? TmpId {
			get { return (int?) this.GetPropertyValue("TmpId"); }
			set { this.SetPropertyValue("TmpId", value); }
		}

		public virtual Template Template {
			get { return this.Relationships.GetRelatedObject<Template>("Template"); }
			set { this.Relationships.SetRelatedObject("Template", value); }
		}

		/// <summary>
		/// When this relationship is null, ApplyFilter searches every field of Template instead.
		/// </summary>
		public virtual TemplateField TemplateField {
			get { return this.Relationships.GetRelatedObject<TemplateField>("TemplateField"); }
			set { this.Relationships.SetRelatedObject("TemplateField", value); }
		}

        public override string ToString() {
            return TmtName;
        }

        /// <summary>
        /// Orders ascending by TmtOrder. A null order makes both comparisons false, so the result
        /// is 0. A non-TemplateFilter argument throws InvalidCastException.
        /// </summary>
        public int CompareTo(object o) {
            TemplateFilter item = (TemplateFilter)o;

            if (this.TmtOrder < item.TmtOrder) {
                return -1;
            }
            if (this.TmtOrder > item.TmtOrder) {
                return 1;
            }
            return 0;
        }
    }
}
