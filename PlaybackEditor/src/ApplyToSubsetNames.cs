/*
 * Maps an ApplyToSubset value to display text by using its integer value as an array index.
 */
using System;

public static class ApplyToSubsetNames
{
    static String[] names;

    static ApplyToSubsetNames()
    {
        names = new string[]{"All Messages", "Selection"};
    }

    public static String GetNiceName(ApplyToSubset applyTo)
    {
        return names[(Int32)applyTo];
    }
}
