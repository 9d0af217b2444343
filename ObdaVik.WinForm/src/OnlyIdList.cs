/*
 * Holds a list of integers that stays free of duplicates when filled through AddValue, and can
 * sort them ascending in place.
 */
using System;
using System.Collections.Generic;

namespace ObdaVik.WinForm
{
    public class OnlyIdList
    {
        private List<int> _listTblId=null;

        public List<int> ListTblId
        {
            get
            {
                // The list is created on first read, so a null assigned through the setter becomes
                // a new empty list on the next access.
                if (this._listTblId == null)
                {
                    this._listTblId = new List<int>();
                }
                return _listTblId;
            }
            set { _listTblId = value; }
        }


        public void AddValue(int value)
        {
            // A linear scan, so each add costs time in proportion to the count; a list assigned
            // through the setter is not checked for duplicates.
            foreach (int tblId in ListTblId)
            {
                if (value.Equals(tblId))
                {
                    return;
                }
            }
            ListTblId.Add(value);
        }

        public int Count
        {
            get
            {
                return ListTblId.Count;
            }
        }

        public void Sort()
        {
            ListTblId.Sort();
        }


    }
}
