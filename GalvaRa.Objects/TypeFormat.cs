/*
 * Defines a Habanero business object for a named format entry. Its id, name, format text and
 * deleted flag are kept in the base class's property store. ToString shows only the name.
 */
using Habanero.Base;
using Habanero.BO;
using Habanero.BO.ClassDefinition;

namespace GalvaRa.Objects {
    public class TypeFormat : BusinessObject {
        public virtual int? TpfId {
            get { return (int?)this.GetPropertyValue("TpfId"); }
            set { this.SetPropertyValue("TpfId", value); }
        }

        public virtual string TpfName {
            get { return (string)this.GetPropertyValue("TpfName"); }
            set { this.SetPropertyValue("TpfName", value); }
        }

        public virtual string TpfFormat {
            get { return (string)this.GetPropertyValue("TpfFormat"); }
            set { this.SetPropertyValue("TpfFormat", value); }
        }

        public virtual bool? TpfDeleted {
            get { return (bool?)this.GetPropertyValue("TpfDeleted"); }
            set { this.SetPropertyValue("TpfDeleted", value); }
        }

        /// <summary>
        /// Returns TpfName alone, so a list bound to these objects shows names, not format strings.
        /// A null name gives null.
        /// </summary>
        public override string ToString() {
            return TpfName;
        }
    }
}
