namespace Utilities
{
    using System;

    #region Java like tuple structs

    /// <summary>
    /// A generic triplet class
    /// </summary>
    /// <typeparam name="T">the type of the first value</typeparam>
    /// <typeparam name="U">the type of the second value</typeparam>
    /// <typeparam name="V">the type of the third value</typeparam>
    public class Triplet<T, U, V> : IEquatable<Triplet<T, U, V>>
    {
        /// <summary>
        /// Gets or sets the first value
        /// </summary>
        public T First { get; set; }

        /// <summary>
        /// Gets or sets the second value
        /// </summary>
        public U Second { get; set; }

        /// <summary>
        /// Gets or sets the third value
        /// </summary>
        public V Third { get; set; }

        /// <summary>
        /// Initializes a new instance of the Triplet class
        /// </summary>
        /// <param name="first">the first value</param>
        /// <param name="second">the second value</param>
        /// <param name="third">the third value</param>
        public Triplet(T first, U second, V third)
        {
            First = first;
            Second = second;
            Third = third;
        }

        /// <summary>
        /// Evaluates the equality of the two Triplet instances
        /// </summary>
        /// <param name="pair">the Triplet to compare to</param>
        /// <returns>true if the two items are equal, false otherwise</returns>
        public bool Equals(Triplet<T, U, V> pair)
        {
            // A null argument is never equal; this instance cannot be null here.
            if (pair == null)
            {
                return false;
            }

            if (!EqualsHelper(First, pair.First) || !EqualsHelper(Second, pair.Second) || !EqualsHelper(Third, pair.Third))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Evaluates the equality of the two Triplet instances
        /// </summary>
        /// <param name="obj">object to compare this instance to</param>
        /// <returns>true if the two items are equals, false otherwise</returns>
        public override bool Equals(object obj)
        {
            Triplet<T, U, V> item = obj as Triplet<T, U, V>;
            if (item == null)
            {
                return false;
            }

            // Same component rules as the typed Equals, so both overloads agree for any argument
            // that is a Triplet.
            return EqualsHelper(First, item.First) && EqualsHelper(Second, item.Second) && EqualsHelper(Third, item.Third);
        }

        /// <summary>
        /// Generate a hash code for the Triplet. It is critical
        /// that this is not mutable... 
        /// </summary>
        /// <returns>the hashcode of this instance</returns>
        public override int GetHashCode()
        {
            // Null components add nothing, so (null,null,null) hashes to 0. Changing a property
            // after the instance is stored in a hashed container moves its hash and the entry can
            // no longer be found.
            int hc = 0;

            if (First != null)
            {
                // XOR ignores order, so (a,b,c) and (b,a,c) hash alike, and two components with
                // equal hashes cancel to 0. Equal triplets always give equal hashes because each
                // component is compared with its own Equals.
                hc ^= First.GetHashCode();
            }

            if (Second != null)
            {
                hc ^= Second.GetHashCode();
            }

            if (Third != null)
            {
                hc ^= Third.GetHashCode();
            }

            return hc;
        }

        /// <summary>
        /// Converts this item to a string by dumping the contents
        /// </summary>
        /// <returns>the string representation of this instance</returns>
        public override string ToString()
        {
            return string.Format("({0},{1},{2})", First, Second, Third);
        }

        /// <summary>
        /// Helper equals method that checks the assorted nullness of things
        /// </summary>
        /// <param name="a">left argument to equals</param>
        /// <param name="b">right argument to equals</param>
        /// <returns>true if the two items are equal, false otherwise</returns>
        private static bool EqualsHelper(object a, object b)
        {
            // Two nulls count as equal; exactly one null never does.
            if (a == null && b == null)
            {
                return true;
            }

            if (a == null || b == null)
            {
                return false;
            }

            // Value-type components arrive boxed, so the comparison goes through their Equals
            // override.
            return a.Equals(b);
        }
    }

    /// <summary>
    /// Pair class
    /// </summary>
    /// <typeparam name="T">the type of the first value in a pair of items</typeparam>
    /// <typeparam name="U">the type of the second value in a pair of items</typeparam>
    public class Pair<T, U> : ICloneable, IEquatable<Pair<T, U>>
    {
        /// <summary>
        /// The first item in the pair
        /// </summary>
        private T _first;

        /// <summary>
        /// The second item in the pair
        /// </summary>
        private U _second;

        /// <summary>
        /// Initializes a new instance of the Pair class
        /// Creates a pair with both items left at their default values
        /// </summary>
        public Pair()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Pair class
        /// Creates this instance with the item parameters passed
        /// </summary>
        /// <param name="first">the first item</param>
        /// <param name="second">the second item</param>
        public Pair(T first, U second)
        {
            _first = first;
            _second = second;
        }

        /// <summary>
        /// Gets or sets the first item in the pair
        /// </summary>
        public T First
        {
            get
            {
                return _first;
            }

            set
            {
                _first = value;
            }
        }

        /// <summary>
        /// Gets or sets the second item in the pair
        /// </summary>
        public U Second
        {
            get
            {
                return _second;
            }

            set
            {
                _second = value;
            }
        }

        /// <summary>
        /// Cloning operator for pairs
        /// </summary>
        /// <returns>a clone of the pair</returns>
        public object Clone()
        {
            // Copies only the two values; reference-type items are shared between the original and
            // the clone, not copied.
            Pair<T, U> ret = new Pair<T, U>(_first, _second);
            return ret;
        }

        /// <summary>
        /// Uses pair-wise equals to determine the equality between two pairs
        /// </summary>
        /// <param name="pair">pair to compare with to this in order to determine equality</param>
        /// <returns>true if pairs are determined to be equal, false otherwise</returns>
        public bool Equals(Pair<T, U> pair)
        {
            // Routes through the object overload so the typed and untyped comparisons can never
            // disagree.
            return Equals((object)pair);
        }

        /// <summary>
        /// Uses pair-wise equals to determine the equality between two pairs
        /// Tests for null items: Considers two nulls to be equals, and 
        /// and one null compared to anything to be false
        /// </summary>
        /// <param name="obj">pair to compare with to this in order to determine equality</param>
        /// <returns>true if pairs are determined to be equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            Pair<T, U> pair = obj as Pair<T, U>;
            // Anything other than a Pair of the same T and U, including null, compares unequal.
            if (pair == null)
            {
                return false;
            }

            return EqualsHelper(First, pair.First) && EqualsHelper(Second, pair.Second);
        }

        /// <summary>
        /// builds a hash code using the hashcode of the pair of items
        /// If any of the items in a pair are mutable types, this instance is not safe to be used in hashing containers
        /// </summary>
        /// <returns>a hash code for this pair</returns>
        public override int GetHashCode()
        {
            // A null item contributes nothing, so a pair built with the parameterless constructor
            // from reference types hashes to 0.
            int hash = 0;

            if (First != null)
            {
                // XOR makes ("x","y") and ("y","x") hash alike, and a pair whose items hash the
                // same gives 0; equal pairs still always hash equal.
                hash ^= First.GetHashCode();
            }

            if (Second != null)
            {
                hash ^= Second.GetHashCode();
            }

            return hash;
        }

        /// <summary>
        /// Dumps a string representation of this pair instance
        /// </summary>
        /// <returns>a string representation of a pair</returns>
        public override string ToString()
        {
            // Null items format as empty text, so a pair of two nulls prints as " => ".
            return string.Format("{0} => {1}", _first, _second);
        }

        /// <summary>
        /// Helper equals method that checks the assorted nullness of things
        /// </summary>
        /// <param name="a">left argument to equals</param>
        /// <param name="b">right argument to equals</param>
        /// <returns>true if the two items are equal, false otherwise</returns>
        private static bool EqualsHelper(object a, object b)
        {
            // Both null is equal; only one null is unequal, so Equals never calls a method on a
            // null item.
            if (a == null && b == null)
            {
                return true;
            }

            if (a == null || b == null)
            {
                return false;
            }

            return a.Equals(b);
        }
    }

    /// <typeparam name="T">the first item type</typeparam>
    /// <typeparam name="U">the second item type</typeparam>
    /// <typeparam name="V">the third item type</typeparam>
    public class Triple<T, U, V>
    {
        /// <summary>
        /// Gets or sets the first property
        /// </summary>
        public T First { get; set; }

        /// <summary>
        /// Gets or sets the second property
        /// </summary>
        public U Second { get; set; }

        /// <summary>
        /// Gets or sets the third property
        /// </summary>
        public V Third { get; set; }

        /// <summary>
        /// Initializes a new instance of the Triple class.
        /// </summary>
        public Triple()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Triple class.
        /// </summary>
        /// <param name="first">the first component</param>
        /// <param name="second">the second component</param>
        /// <param name="third">the third component</param>
        public Triple(T first, U second, V third)
        {
            // This type overrides neither Equals nor GetHashCode, so two instances with the same
            // values compare unequal and hash by reference, unlike Triplet.
            First = first;
            Second = second;
            Third = third;
        }
    }
    #endregion

    #region EventArgs for generic types

    /// <summary>
    /// Simple generic type for event argument.
    /// </summary>
    /// <typeparam name="T">the new argument type</typeparam>
    public class SimpleEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Gets the variable passed as parameter
        /// </summary>
        public T Item { get; private set; }

        /// <summary>
        /// Initializes a new instance of the SimpleEventArgs class
        /// </summary>
        /// <param name="item">the item to pass as an event argument</param>
        public SimpleEventArgs(T item)
        {
            // Set only here; the private setter keeps the item fixed for every handler that sees
            // these arguments.
            Item = item;
        }
    }

    /// <summary>
    /// Implements a simple event of type T that is canceleable.
    /// </summary>
    /// <typeparam name="T">the type of the event to cancel</typeparam>
    public class SimpleCancelEventArgs<T> : SimpleEventArgs<T>
    {
        /// <summary>
        /// Gets or sets a value indicating whether the event will/should be cancelled
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Initializes a new instance of the SimpleCancelEventArgs class
        /// </summary>
        /// <param name="item">the item to it</param>
        public SimpleCancelEventArgs(T item)
            : base(item)
        {
            // Starts uncancelled; a handler sets Cancel to true and the raiser reads it after the
            // handlers return to decide whether to go on.
            Cancel = false;
        }
    }

    #endregion
}
