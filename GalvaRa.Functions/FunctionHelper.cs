/*
 * Resolves a Function record to a CSVFunction instance by its assembly and class names,
 * initializes it with the caller's context and returns its value; getFunction fetches that record
 * by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using GalvaRa.Constants;
using GalvaRa.Objects;
using Habanero.Base;
using Habanero.BO;

namespace GalvaRa.Functions
{
    public class FunctionHelper
    {
        public static string GetValue(Function fun, string[] parameters, IDictionary<int, IList> DataCollection,
            ArrayList HeaderList, ArrayList TrailerList,
            int CurrentIndex, DataType dataType)
        {
            try
            {
                // Any failure from here on, whether loading the type, a bad cast or a parse error
                // inside getValue, lands in the catch and yields an empty string.
                CSVFunction csvfun = getCSVFunction(fun.FunAssembly, fun.FunClass);

                csvfun.Initialize(fun, DataCollection, HeaderList, TrailerList, CurrentIndex, dataType);

                String value = "";

                // Rejected parameters also give an empty string, which the caller cannot tell
                // apart from a failure.
                if (csvfun.isValid(parameters))
                {
                    value = csvfun.getValue(parameters);
                }

                return value;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static CSVFunction getCSVFunction(string AssemblyName, string ClassName)
        {

                ObjectHandle objectHandle = Activator.CreateInstance(AssemblyName, ClassName);
                CSVFunction csvfun = (CSVFunction)objectHandle.Unwrap();

                return csvfun;

            
        }

        public static Function getFunction(String FunName)
        {
            return Broker.GetBusinessObject<Function>(new Criteria("FunName", Criteria.ComparisonOp.Equals, FunName));
        }
    }
}
