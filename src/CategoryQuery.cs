/*
 * Holds a category's name and icon number, used to fill a category tile. With no arguments it uses
 * the default name and icon 0.
 */
using System;

namespace SuperReminder
{
    public class CategoryQuery
    {
        /// <summary>
        /// Static and mutable, so changing it affects every query created later with the
        /// parameterless constructor.
        /// </summary>
        public static string defaultName = "etc";
        private string name;
        private int iconNum;
        
        public string Name{
            get {return name; }
            set {name = value; }
        }
        public int IconNum{
            get {return iconNum; }
            set {iconNum = value; }
        }        
        
        public CategoryQuery()
        {
            Console.WriteLine("CategoryQuery Called. @no args");
            Name = CategoryQuery.defaultName;
            IconNum = 0;
            
        }

        public CategoryQuery(string name,int iconNum)
        {
            Console.WriteLine("CategoryQuery Called. @args");
            Name=name;
            IconNum = iconNum;
        }
                
        
    }
}
