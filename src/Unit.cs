using System;

namespace WindowsApplication4
{
    /// <summary>
    /// A unit of a world and the time it takes to cross one field
    /// </summary>
    public class Unit
    {
        public string Name;
        public TimeSpan timePerField;

        public Unit(string name, TimeSpan timePerField)
        {
            this.Name = name;
            this.timePerField = timePerField;
        }
    }
}
