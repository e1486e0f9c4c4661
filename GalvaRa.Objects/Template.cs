/*
 * Defines a Habanero business object for a template that owns ordered fields and filters, both
 * reached through named relationships. The display text counts only fields whose TmfFieldType is
 * "Data". The header and trailer checks query the store through Broker, using the template's TmpId
 * and a field type. They do not walk the in-memory TemplateFields collection, so they only see
 * fields the broker can load for that id.
 */
using System;
using Habanero.Base;
using Habanero.BO;
using Habanero.BO.ClassDefinition;

namespace GalvaRa.Objects {
    public class Template : BusinessObject {
        public virtual int? TmpId {
            get { return (int?)this.GetPropertyValue("TmpId"); }
            set { this.SetPropertyValue("TmpId", value); }
        }

        public virtual string TmpName {
            get { return (string)this.GetPropertyValue("TmpName"); }
            set { this.SetPropertyValue("TmpName", value); }
        }

        public virtual string TmpDelimiter {
            get { return (string)this.GetPropertyValue("TmpDelimiter"); }
            set { this.SetPropertyValue("TmpDelimiter", value); }
        }

        public virtual string TmpFileFormat {
            get { return (string)this.GetPropertyValue("TmpFileFormat"); }
            set { this.SetPropertyValue("TmpFileFormat", value); }
        }

        public virtual bool? TmpDeleted {
            get { return (bool?)this.GetPropertyValue("TmpDeleted"); }
            set { this.SetPropertyValue("TmpDeleted", value); }
        }

        /// <summary>
        /// Loaded through the "TemplateFields" relationship. ToString iterates it, and
        /// TemplateFilter.ApplyFilter does too when a filter has no single field.
        /// </summary>
        public virtual BusinessObjectCollection<TemplateField> TemplateFields {
            get {
                return this.Relationships.GetRelatedCollection<TemplateField>("TemplateFields");
            }
        }

        public virtual BusinessObjectCollection<TemplateFilter> TemplateFilters {
            get {
                return this.Relationships.GetRelatedCollection<TemplateFilter>("TemplateFilters");
            }
        }

        /// <summary>
        /// Example: name "Pay" with three "Data" fields plus one "Header" field gives "Pay ( 3 )".
        /// The comparison is exact and case-sensitive, so "data" is not counted.
        /// </summary>
        public override string ToString() {
            int recCount = 0;
            foreach (TemplateField field in TemplateFields) {
                if (field.TmfFieldType=="Data") recCount++; 
            }


            return TmpName + " ( " + recCount.ToString() + " )";
        }

        /// <summary>
        /// True when at least one "Header" field exists for this TmpId. The TmfOrder sort does not
        /// change the count, which is all that is used.
        /// </summary>
        public bool isHeaderAvailable() {
            OrderCriteria orderBySeq = new OrderCriteria();
            orderBySeq.Fields.Add(new OrderCriteriaField("TmfOrder", SortDirection.Ascending));
            BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>
                (new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, this.TmpId), Criteria.LogicalOp.And,
                new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Header")), orderBySeq);

            if (fields.Count > 0) return true;
            return false;
        }

        /// <summary>
        /// Same query as isHeaderAvailable, but it matches TmfFieldType "Trailer".
        /// </summary>
        public bool isTrailerAvailable() {
            OrderCriteria orderBySeq = new OrderCriteria();
            orderBySeq.Fields.Add(new OrderCriteriaField("TmfOrder", SortDirection.Ascending));
            BusinessObjectCollection<TemplateField> fields = Broker.GetBusinessObjectCollection<TemplateField>
                (new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, this.TmpId), Criteria.LogicalOp.And,
                new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Trailer")), orderBySeq);

            if (fields.Count > 0) return true;
            return false;

        }
    }
}
