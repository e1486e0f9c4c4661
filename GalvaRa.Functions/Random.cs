/*
 * Returns a random integer as text, bounded by zero, one or two integer parameters.
 */
using System;

namespace GalvaRa.Functions
{
    public class Random : CSVFunction
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
        }

        public override String getValue(String[] parameters)
        {
            System.Random r = new System.Random();

            if (parameters.Length == 1)
            {
                // The result runs from 0 to Max minus 1, so a parameter of 10 gives 0 through 9; a
                // negative Max throws.
                int Max = Int32.Parse(parameters[0]);

                return r.Next(Max).ToString();
            }
            else if (parameters.Length == 2)
            {
                int Min = Int32.Parse(parameters[0]);
                int Max = Int32.Parse(parameters[1]);

                // The upper bound is exclusive: 5 and 8 give 5, 6 or 7; Min above Max throws.
                return r.Next(Min,Max).ToString();
            }
            else
                return r.Next().ToString();
        }

        public override Boolean isValid(String[] parameters)
        {
            return parameters.Length <= 2;
        }
    }
}
