/*
 * Plain property bag for one row of the master grid; it holds no logic and checks none of its
 * values.
 */
using System;


    namespace AlvaLio
    {
        public class MasterGridEntry
        {
            public int Index{get; set;}

            public string FileName{get; set;}

            public int Duplicates{get; set;}

            public int Result{get; set;}

            public bool StatusIcon{get; set;}

            public string Adornment{get; set;}       

        }
    }
