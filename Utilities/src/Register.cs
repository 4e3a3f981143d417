/*
 * Keeps a 32-bit value as a BitArray with bit 0 least significant, so bits can be read or set by
 * index.
 */
using System;
using System.Collections;

namespace Utilities
{
	public class Register
	{
		protected BitArray regBits;

		public Register(uint reg)
		{
			regBits = new BitArray(32);
			RegisterValue = reg;
		}

		public uint RegisterValue
		{
			get
			{
				uint result = 0;
				// Builds from the top bit down so bit i lands at position i.
				for(int i = regBits.Length - 1; i >= 0; --i)
				{
					uint bit = (uint)(regBits[i] ? 1 : 0);
					result <<= 1;
					result |= bit;
				}
				return result;
			}
			set
			{
				uint original = value;
				for(int i = 0; i < regBits.Length; ++i)
				{
					bool stuff = (value & 1) == 1;
					value >>= 1;
					regBits[i] = stuff;
				}
				// Reads the bits back and throws if they do not reproduce the value.
				if(original != RegisterValue)
					throw new Exception("Very bad");
			}
		}

		public bool this[int bit]
		{
			get
			{
				return regBits[bit];
			}
			set
			{
				regBits[bit] = value;
			}
		}
	}
}
