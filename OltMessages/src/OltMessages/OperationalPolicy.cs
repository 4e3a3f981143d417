/*
 * Describes filter clauses and rules whose fields AutoPacker writes and reads according to their
 * attributes; a rule holds a direction, a priority, an action and a counted array of clauses.
 */
using Utilities;
using OltCommunicationLib;
using AutoPacker;

namespace OltMessages
{
	public class FilterClause : AutoPackable
	{
		[MessageFieldAttribute(PackAttributes.PackNotDefault)]
		public FilterFieldSelect field;
		[MessageFieldAttribute(PackAttributes.PackNotDefault)]
		public MacAddress lookUpValue;
		[MessageFieldAttribute(PackAttributes.PackNotDefault)]
		public FilterOperators op;
	}



	public class FilterRule : AutoPackable, ICanSetCountAndArrayLength
	{
		[MessageField(PackAttributes.PackNotDefault)]
		public Directions direction;
		[MessageField(PackAttributes.PackNotDefault)]
		public FilterRulePri priority;
		[MessageField(PackAttributes.PackNotDefault)]
		public FilterRuleAction action;
		[MessageField(PackAttributes.PackNotDefault | PackAttributes.FieldHolds0xFF)]
		public byte clauseCount;
		public FilterRule()
		{
		}
		/// <summary>
		/// Reads a rule as packed by Pack.
		/// </summary>
		public FilterRule(System.IO.BinaryReader b)
		{
			Unpack(b, MessageTypes.DefaultAction);
		}
		/// <summary>
		/// Both overloads pass this rule to ICanGetSetLengthHelper, one naming the target by its
		/// FieldInfo and the other by the name of the count field.
		/// </summary>
		public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}
		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}
		[MessageField(PackAttributes.PackNotDefault)]
		public FilterClause[] clauses = new FilterClause[0];
	}
}
