/*
 * Gets or sets an ONU port's classification rules through the legacy message ids. A fixed array of
 * eight rule slots is filled at construction, and numRules says how many are in use. Pack sends
 * only those, while Unpack replaces the array with one exactly as long as the reply's count.
 * Equality treats the used rules as an unordered collection.
 */
using System;
using System.IO;
using Utilities;

namespace OltMessages
{
	#region ONU classification
	public class ManageOnuClassification : Message, IGetMessage, ISetMessage, IPortLabel, ICloneable
	{
		#region Public Members
		public Utilities.PortLabel onuToModify = Utilities.PortLabel.Default;
		public byte numRules;
		/// <summary>
		/// Slots past numRules are ignored by Pack, Equals and MessageData.
		/// </summary>
		public OnuClassificationRule[] rules = new OnuClassificationRule[8]; // Max of 8 rules
		#endregion

		/// <summary>
		/// Decides only how far Unpack reads; Pack branches on msgId instead.
		/// </summary>
		private bool setMsg;

		public override int GetHashCode()
		{
			return this.onuToModify.GetHashCode();
		}

		public static bool operator ==(ManageOnuClassification a, ManageOnuClassification b)
		{
			object aObj = (object) a;
			object bObj = (object) b;
			if (aObj == null && bObj == null)
				return true;
			if (aObj == null || bObj == null)
				return false;
			return a.Equals(b);
		}

		public static bool operator !=(ManageOnuClassification a, ManageOnuClassification b)
		{
			object aObj = (object) a;
			object bObj = (object) b;
			if (aObj == null && bObj == null)
				return false;
			if (aObj == null || bObj == null)
				return true;
			return !a.Equals(b);
		}

		public override bool Equals(object obj)
		{
			ManageOnuClassification omm = obj as ManageOnuClassification;
			if (omm == null)
				return false;
			if (this.onuToModify != omm.onuToModify)
				return false;
			if (this.numRules != omm.numRules)
				return false;
			// Records which of the other object's rules are already matched, so each one can pair
			// with only one rule here.
			bool[] returnMatched = new bool[this.numRules];
			// The match ignores order. For example, [A, B] against [B, A] pairs A with slot 1 and
			// B with slot 0 and passes. [A, A] against [A, B] fails, because slot 0 is already
			// taken when the second A looks for a partner.
			for (byte i = 0; i < this.numRules; i++)
			{
				bool foundMatch = false;
				for (byte j = 0; j < this.numRules; j++)
				{
					if (this.rules[i] == omm.rules[j] && !returnMatched[j])
					{
						foundMatch = true;
						returnMatched[j] = true;
						break;
					}
				}
				if (!foundMatch)
					return false;
			}
			return true;
		}

		public override string MessageData()
		{
			string ret = "";
			ret += "Target: " + this.onuToModify + "\n";
			ret += "Num rules " + this.numRules + "\n";
			// Also bounded by the array length, so a numRules above the array length cannot index
			// past its end.
			for (int i = 0; i < this.numRules && i < this.rules.Length; i++)
			{
				ret += "Rule " + i + "\n";
				ret += this.rules[i].ToString() + "\n";
			}
			return ret;
		}

		public ManageOnuClassification(Utilities.PortLabel prt) : base() {
			this.MyPortLabel = prt;
			// Filling every slot means Pack and Clone find a rule object in each of the eight.
			for (int i=0;i<this.rules.Length;i++)
			{
				this.rules[i] = new OnuClassificationRule();
			}
			this.SetToGetMessage();
		}

		public ManageOnuClassification() : base()
		{
			for (int i=0;i<this.rules.Length;i++)
			{
				this.rules[i] = new OnuClassificationRule();
			}
			this.SetToGetMessage();
		}

		#region Inteface Methods
		public void SetToGetMessage()
		{
			setMsg = false;
			msgId = (ushort)MessageIds.Legacy_GetClassifRules_v_pre3_7; //95;
		}

		public void SetToSetMessage()
		{
			setMsg = true;
			msgId = (ushort)MessageIds.Legacy_SetClassifRules_v_pre3_7; //96;
		}

		#endregion

		#region Packing and Unpacking
		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;
			MemoryStream packedData = new MemoryStream();
			BigEndianBinaryWriter bw = new BigEndianBinaryWriter(packedData);
			this.onuToModify.Pack(bw);

			if (msgId == (ushort)MessageIds.Legacy_GetClassifRules_v_pre3_7)
				;
			else if (msgId == (ushort)MessageIds.Legacy_SetClassifRules_v_pre3_7)
			{

				for(int i=0; i < this.numRules; i++)
				{
					// Action is forced to 1, meaning add, on each rule sent, which changes the
					// rules held by this object.
					this.rules[i].Action = 1; // 1 means add rule
				}

				bw.Write(numRules);
				for(int i=0;i<numRules; i++)
				{
					this.rules[i].Pack(bw);
				}
			}
			else
			{
				// Only the two legacy ids can be packed; any other msgId throws.
				throw new Exception("Cannot pack type " + this.msgId + " in manage Onu classification.");
			}

			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			try
			{
				BinaryReader reader;
				base.Unpack(data, out reader);
				this.onuToModify = new Utilities.PortLabel(reader);
				if (setMsg == true)
				{
					return;
				}
				this.numRules = reader.ReadByte();
				// The array becomes exactly numRules long, so a zero count leaves it empty.
				this.rules = new OnuClassificationRule[numRules];
				for(int i=0;i<numRules;i++)
				{
					this.rules[i] = new OnuClassificationRule();
					this.rules[i].Unpack(reader);
				}
			}
			catch (System.IndexOutOfRangeException ex)
			{
				// Only IndexOutOfRangeException is wrapped, with the raw data formatted by
				// util.WriteBytes appended; other exceptions pass through unchanged.
				throw new Exception("On line exception was " + ex.Message + "\nOriginal exception trace " + ex.StackTrace + "\n\nWhen unpacking classifcation index out of bounds data is:\n" + util.WriteBytes(data), ex);
			}
		}
		#endregion

		#region IPortLabel Members
		public Utilities.PortLabel MyPortLabel
		{
			get
			{
				return this.onuToModify;
			}
			set
			{
				this.onuToModify = value;
			}
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// The copy starts as a get, since msgId and setMsg are not copied, and its rules and label
		/// are cloned rather than shared.
		/// </summary>
		public object Clone()
		{
			ManageOnuClassification toRet = new ManageOnuClassification();
			toRet.numRules = this.numRules;
			for (int i = 0; i < this.rules.Length; i++)
			{
				toRet.rules[i] = (OnuClassificationRule)this.rules[i].Clone();
			}
			toRet.onuToModify = (Utilities.PortLabel)this.onuToModify.Clone();
			return toRet;
		}

		#endregion
	}
	#endregion
}
