/*
 * Returns a random integer as text, using the same bounds as the Random class: none, an exclusive
 * maximum, or a minimum and exclusive maximum.
 */
using System;

namespace GalvaRa.Functions
{
    public class SubString : CSVFunction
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
                int Max = Int32.Parse(parameters[0]);

                // A parameter of 10 gives 0 through 9.
                return r.Next(Max).ToString();
            }
            else if (parameters.Length == 2)
            {
                int Min = Int32.Parse(parameters[0]);
                int Max = Int32.Parse(parameters[1]);

                // Min 5 and Max 8 give 5, 6 or 7; Min above Max throws
                // ArgumentOutOfRangeException.
                return r.Next(Min, Max).ToString();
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
