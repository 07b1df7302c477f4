/*
 * Keeps a two-level sort, a primary and a secondary column each with its own direction, and
 * renders it as a sort string. Choosing a new column demotes the old primary to secondary, and
 * choosing the current primary again changes only its direction.
 */
namespace SyvaLin
{
    class clsGridSortData
    {  
        // declare variables
        string primarySortColumn;
        bool primarySortAscending;
        string secondarySortColumn;
        bool secondarySortAscending;


        // declare routines
        public clsGridSortData()
        {
       }

        public void Initialize()
        {
            // Empty strings mean no column; GetSortString treats null, as before Initialize, the
            // same way.
            primarySortColumn = "";
            secondarySortColumn = "";
        }



        public string GetNewSortString(string newSortColumn)
        {
            if (newSortColumn == primarySortColumn)
            {
                // Example: choosing "A" then "B" gives "B Asc, A Asc"; choosing "B" again gives "B
                // Desc, A Asc".
                primarySortAscending = !primarySortAscending;
            }
            else
            {
                // The previous secondary is dropped, so at most two columns are kept.
                secondarySortColumn = primarySortColumn;
                secondarySortAscending = primarySortAscending;
                primarySortColumn = newSortColumn;
                primarySortAscending = true;
            }
            return GetSortString();
        }



        public string GetNewSortString(string newSortColumn, bool ascending)
        {
            if (newSortColumn == primarySortColumn)
            {
                // Unlike the toggle overload, the direction is set explicitly, so repeating a
                // column with the same direction changes nothing.
                primarySortAscending = ascending;
            }
            else
            {
                secondarySortColumn = primarySortColumn;
                secondarySortAscending = primarySortAscending;
                primarySortColumn = newSortColumn;
                primarySortAscending = ascending;
            }
            return GetSortString();
        }



        public string GetSortString()
        {
            string retValue = "";
            if (primarySortColumn != null && primarySortColumn.Length > 0)
            {
                retValue = primarySortColumn;
                if (primarySortAscending)
                {
                    retValue += " Asc";
                }
                else
                {
                    retValue += " Desc";
                }
            }

            // Each column present adds a "name Asc" or "name Desc" part, and the parts are joined
            // by a comma and a space.
            if (secondarySortColumn != null && secondarySortColumn.Length > 0)
            {
                retValue += ", ";
                retValue += secondarySortColumn;
                if (secondarySortAscending)
                {
                    retValue += " Asc";
                }
                else
                {
                    retValue += " Desc";
                }
            }
            return retValue;
        }


        public string PrimarySortColumn
        {
            get
            {
                return primarySortColumn;
            }
        }

        public bool PrimarySortAscending
        {
            get
            {
                return primarySortAscending;
            }
        }
    }
}
