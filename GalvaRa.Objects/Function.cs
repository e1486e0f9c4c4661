/*
 * Defines a Habanero business object with five values, all kept in the base class's property store
 * under the same names as the properties. Each getter casts the stored value to the declared
 * nullable or string type, and each setter hands the value back to SetPropertyValue.
 */
using Habanero.Base;
using Habanero.BO;
using Habanero.BO.ClassDefinition;


namespace GalvaRa.Objects {
    public class Function : BusinessObject {
        /// <summary>
        /// The property name string must match the class definition's name exactly, or the store
        /// lookup fails.
        /// </summary>
        public virtual int? FunId {
            get { return (int?)this.GetPropertyValue("FunId"); }
            set { this.SetPropertyValue("FunId", value); }
        }

        public virtual string FunName {
            get { return (string)this.GetPropertyValue("FunName"); }
            set { this.SetPropertyValue("FunName", value); }
        }

        public virtual string FunAssembly {
            get { return (string)this.GetPropertyValue("FunAssembly"); }
            set { this.SetPropertyValue("FunAssembly", value); }
        }

        public virtual string FunClass {
            get { return (string)this.GetPropertyValue("FunClass"); }
            set { this.SetPropertyValue("FunClass", value); }
        }

        public virtual bool? FunDeleted {
            get { return (bool?)this.GetPropertyValue("FunDeleted"); }
            set { this.SetPropertyValue("FunDeleted", value); }
        }

    }
}
