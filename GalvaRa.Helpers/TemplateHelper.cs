/*
 * Fetches a template's TemplateField records whose TmfFieldType is "Data", sorted by TmfOrder
 * ascending. QueryHelper relies on this order for both column layout and value positions.
 */
using System;
using Habanero.BO;
using Habanero.DB;
using GalvaRa.Objects;
using Habanero.Base;

namespace GalvaRa.Helpers
{
    public class TemplateHelper
    {

        public static BusinessObjectCollection<TemplateField> getDataFieldsByOrder(Template tmpObj)
        {
            Criteria crit = new Criteria(new Criteria("TmpId", Criteria.ComparisonOp.Equals, tmpObj.TmpId),
                Criteria.LogicalOp.And,
                new Criteria("TmfFieldType", Criteria.ComparisonOp.Equals, "Data"));

            OrderCriteria orderCriteria = new OrderCriteria();
            orderCriteria.Fields.Add(new OrderCriteriaField("TmfOrder", SortDirection.Ascending));




            return Broker.GetBusinessObjectCollection<TemplateField>(crit, orderCriteria);
        }
    }
}
