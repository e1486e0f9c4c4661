/*
 * Produces a number derived from the current row index, optionally offset by a base and scaled by
 * an increment.
 */
using System;

namespace GalvaRa.Functions
{
    public class Sequence : CSVFunction
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
        }

        public override String getValue(String[] parameters)
        {
            try
            {
                if (parameters.Length == 1)
                {
                    int Base = Int32.Parse(parameters[0]);

                    // With CurrentIndex 3 and base 100 this gives 103.
                    return (this.CurrentIndex + Base).ToString();
                }
                else if(parameters.Length == 2)
                {
                    int Base = Int32.Parse(parameters[0]);
                    int Inc = Int32.Parse(parameters[1]);

                    // With CurrentIndex 3, base 100 and increment 5 this gives 3*5+100 = 115.
                    return (this.CurrentIndex*Inc+Base).ToString();
                }
            }catch(Exception){}
            
            // Reached with no parameters or when parsing fails: index 3 gives 4.
            return (this.CurrentIndex + 1).ToString();
        }

        public override Boolean isValid(String[] parameters)
        {
            return parameters.Length <= 2;
        }
    }
}
