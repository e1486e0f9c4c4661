/*
 * Reports how many keys the data collection holds, accepting only an empty parameter list.
 */
using System;

namespace GalvaRa.Functions
{
    public class Count : CSVFunction
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
        }

        public override String getValue(String[] parameters)
        {
            // With five keyed rows this returns "5".
            return DataCollection.Keys.Count.ToString();
        }

        public override Boolean isValid(String[] parameters)
        {
            return parameters.Length == 0;
        }
    }
}
