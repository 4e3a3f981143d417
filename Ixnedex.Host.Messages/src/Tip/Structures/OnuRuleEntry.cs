/*
 * Holds one ONU rule: flags, priority, command, a 16-bit command parameter and a bounded list of
 * clauses. Each property raises a change event only when its value actually changes. Pack writes
 * the three enum fields as single bytes, the parameter as two bytes, then the clause count and
 * each clause. Unpack reads in the same order and uses the count byte to decide how many clauses
 * to read. GetByteLength must stay in step with that layout, counting ten bytes per clause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class OnuRuleEntry : PackableNotifyBase, ICustomType, IEquatable<OnuRuleEntry>
	{
		private OnuPerRuleFlags flags;
		private OnuRulePriority pri;
		private OnuRuleCmd action;
		private UInt16 actionParam;
		/// <summary>
		/// Built with bounds (-1, 8); the Clauses setter accepts only lists with these same bounds.
		/// </summary>
		private BoundedList<OnuRuleClause> clauses;
		public OnuRuleEntry()
		{
			flags = 0;
			pri = OnuRulePriority.Pri0;
			action = OnuRuleCmd.FwdUnaffected;
			actionParam = 0;
			clauses = new BoundedList<OnuRuleClause>(-1, 8);
		}
		public OnuRuleEntry( OnuPerRuleFlags flags , OnuRulePriority pri , OnuRuleCmd action , UInt16 actionParam , IEnumerable<OnuRuleClause> clauses )
			: this()
		{
			Flags = flags;
			Pri = pri;
			Action = action;
			ActionParam = actionParam;
			// Clauses are appended after the property setters, onto the list the parameterless
			// constructor made.
			Clauses.AddRange(clauses);
		}
		public OnuRuleEntry( OnuPerRuleFlags flags , OnuRulePriority pri , OnuRuleCmd action , UInt16 actionParam , params OnuRuleClause[] clauses )
			: this()
		{
			Flags = flags;
			Pri = pri;
			Action = action;
			ActionParam = actionParam;
		 	Clauses.AddRange(clauses);
		}
		public OnuPerRuleFlags Flags
		{
			get { return flags; }
			set
			{
				if (value == Flags)
					return;
				flags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
			}
		}
		public OnuRulePriority Pri
		{
			get { return pri; }
			set
			{
				if (value == Pri)
					return;
				pri = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Pri"));
			}
		}
		public OnuRuleCmd Action
		{
			get { return action; }
			set
			{
				if (value == Action)
					return;
				action = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Action"));
			}
		}
		public UInt16 ActionParam
		{
			get { return actionParam; }
			set
			{
				if (value == ActionParam)
					return;
				actionParam = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ActionParam"));
			}
		}
		/// <summary>
		/// Derived from the list, never stored; the cast keeps only the low eight bits of the
		/// count.
		/// </summary>
		public Byte ClausesCount{ get { return (Byte)Clauses.Count; } }
		
		public BoundedList<OnuRuleClause> Clauses
		{
			get { return clauses; }
			set
			{
				if (value == Clauses)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != clauses.MinimumEntries || value.MaximumEntries != clauses.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				clauses = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Clauses"));
			}
		}
		public bool Equals(OnuRuleEntry other)
		{
			if (other == null)
				return false;
			// Clauses are compared entry by entry through EntriesEqual, not by list identity.
			return Flags.Equals(other.Flags) && Pri.Equals(other.Pri) && Action.Equals(other.Action) && ActionParam.Equals(other.ActionParam) && Clauses.EntriesEqual(other.Clauses);
		}
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((Byte)Flags);
			writer.Write((Byte)Pri);
			writer.Write((Byte)Action);
			// BinaryWriter writes the UInt16 as two bytes, low byte first.
			writer.Write(ActionParam);
			// This count byte is what Unpack uses to know how many clauses follow.
			writer.Write(ClausesCount);
			for(int k = 0; k < Clauses.Count; k++) 
				Clauses[k].Pack(writer);
		}
		public OnuRuleEntry Clone()
		{
			OnuRuleEntry addr = new OnuRuleEntry();
			addr.Flags = Flags;
			addr.Pri = Pri;
			addr.Action = Action;
			addr.ActionParam = ActionParam;
			addr.Clauses = Clauses.Clone();
			return addr;
		}
		public int GetByteLength()
		{
			int length = 0;
			length += 1;
			length += 1;
			length += 1;
			length += 2;
			length += 1;
			// The fixed part is 1+1+1+2+1 = 6 bytes; for example, three clauses give 6 + 30 = 36.
			length += 10 * Clauses.Count;
			return length;
		}
		public override void Unpack(BinaryReader reader)
		{
			// Each wire byte is cast to the enum directly, so values outside the named members are
			// kept as they are.
			try { Flags = (OnuPerRuleFlags)reader.ReadByte(); }
			catch (Exception){ throw new MessageUnpackException("Flags"); }
			try { Pri = (OnuRulePriority)reader.ReadByte(); }
			catch (Exception){ throw new MessageUnpackException("Pri"); }
			try { Action = (OnuRuleCmd)reader.ReadByte(); }
			catch (Exception){ throw new MessageUnpackException("Action"); }
			try { ActionParam = reader.ReadUInt16(); }
			catch (Exception){ throw new MessageUnpackException("ActionParam"); }
			// Held in a local because ClausesCount itself is read-only and derived from the list.
			Byte ClausesCountVal = 0;
			try { ClausesCountVal =  reader.ReadByte(); }
			catch (Exception){ throw new MessageUnpackException("ClausesCount"); }
			try
			{ 
				Clauses.Clear();
				// A count of zero leaves Clauses empty and reads nothing further.
				while (Clauses.Count < ClausesCountVal)
				{
					OnuRuleClause ClausesItem = new OnuRuleClause();
					ClausesItem.Unpack(reader);
					Clauses.Add(ClausesItem);
				} 
			}
			catch (MessageUnpackException e) { throw new MessageUnpackException("Clauses", e.FailurePath); }
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
