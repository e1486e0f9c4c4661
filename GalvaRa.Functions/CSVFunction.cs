/*
 * Base for pluggable value generators: Initialize hands an instance its row data, header and
 * trailer lists, row index and data type, and subclasses override isValid and getValue to build a
 * string from that context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalvaRa.Constants;
using GalvaRa.Objects;

namespace GalvaRa.Functions
{
    public class CSVFunction
    {
        protected IDictionary<Int32, IList> DataCollection = null;

        protected ArrayList HeaderList = null;
        protected ArrayList TrailerList = null;

        protected DataType dataType;

        /// <summary>
        /// Must run before getValue or Name, since subclasses read these fields and Name
        /// dereferences fun; OnInitialize runs last so overrides see every field already set.
        /// </summary>
        public void Initialize(Function fun, IDictionary<int, IList> DataCollection, ArrayList HeaderList, ArrayList TrailerList, int CurrentIndex, DataType dataType)
        {
            this.DataCollection = DataCollection;
            this.HeaderList = HeaderList;
            this.TrailerList = TrailerList;
            this.CurrentIndex = CurrentIndex;
            this.dataType = dataType;
            this.fun = fun;

            OnInitialize();
        }
        virtual protected void OnInitialize()
        {
        }

        protected string Name
        {
            get { return fun.FunName; }
        }

        private Function fun = null;

        protected Int32 CurrentIndex = -1;

        public Function Object
        {
            get { return fun; }
        }

        virtual public string getValue(string[] parameters)
        {
            return "";
        }

        virtual public Boolean isValid(string[] parameters)
        {
            return true;
        }
    }
}
