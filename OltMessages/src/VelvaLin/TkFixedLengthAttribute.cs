/*
 * Marks a field with a fixed integer length, set once at construction and exposed read-only
 * through Length.
 */
namespace VelvaLin
{
    using System;

    [AttributeUsage(AttributeTargets.Field)]
    public class TkFixedLengthAttribute : Attribute
    {
        private int _len;
        public int Length { get { return _len; } }

        public TkFixedLengthAttribute(int len)
        {
            _len = len;
        }
    }
}
