using System;
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    #region Base alarms
    /// <summary>
    /// This classifies the alarm types for parsing.
    /// This attribute is used to allow special handling by a 
    /// class that inherits from ObjectClassifierAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
        AllowMultiple = false,
        Inherited = true)]
    public class AlarmClassifierAttribute : AutoPacker.ObjectClassifierAttribute
    {
        /// <summary>
        /// This lets this attribute be created like a normal attribute.
        /// Example: [AlarmClassifier(AlarmCodes.StatisticsAlarm)]
        /// </summary>
        /// <param name="classifier">This the VALUE given to the attribute 
        /// during initialization.</param>
        public AlarmClassifierAttribute(object classifier) : base(classifier) { }

        /// <summary>
        /// This is to be used when the class has an attribute without specifying a type.
        /// Example:  [AlarmClassifier()]
        /// </summary>
        public AlarmClassifierAttribute() : base() { }
    }

	/// <summary>
	/// Not a message, just the basics of every alarm message.
	/// </summary>
    public class AlarmBase : AutoPackable, IUsesClassifier
    {
        /// <summary>
        /// The alarm code this alarm was resending.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Classified)]
        [ClassifiedBy(typeof(AlarmClassifierAttribute))]
        public AlarmCodes alarmCode;

        /// <summary>
        /// The current state of this alarm.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Classifier)]
        public byte alarmState;

        /// <summary>
        /// How many alarms with this alarm code have been sent.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Classifier)]
        public byte alarmCount;

        /// <summary>
        /// This provides a human readable representation of the alarm.
        /// </summary>
        /// <returns>The alarm printed in human readable format.</returns>
        public override string ToString()
        {
            // Codes, state and count are printed in field order, one per line.
            return "Alarm code: " + alarmCode.ToString() +
                "\nAlarm state: " + alarmState.ToString() +
                "\nAlarm count: " + alarmCount.ToString() + "\n";
        }
  
    }
    #endregion

    #region Statistics alarm
	/// <summary>
	/// An alarm for when a statistics request is being sent by the OLT because 
	/// it didn't get a request from the host in a certain amount of time.
	/// </summary>
    [AlarmClassifier(AlarmCodes.StatisticsAlarm)]
    public class AlarmStatistic : AlarmBase
    {
        /// <summary>
        /// This is the length of the data after this field.  After this field should lie another alarm instance.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public byte dataLength;

        /// <summary>
        /// This provides a human readable representation of the alarm.
        /// </summary>
        /// <returns>The alarm printed in human readable format.</returns>
        public override string ToString()
        {
            // This reads id, which is filled in after dataLength when the message is parsed.
            return "Alarm code: " + alarmCode.ToString() +
                "\nAlarm state: " + alarmState.ToString() +
                "\nAlarm count: " + alarmCount.ToString() +
                "\nData length: " + dataLength.ToString() +
                "\nStatistic: " + id.grpAndId.ToString() +
                "\nFlags: " + id.flags + "\n";
        }

        /// <summary>
        /// This is the identifier of the alarm that was included in the alarm.
        /// </summary>
        [MessageField(PackAttributes.Skip)] //Alarms may not override the value once read.
        public StatisticsIdentifier id = new StatisticsIdentifier();
    }
    #endregion

    #region Generic timeout and failure alarm
	/// <summary>
	/// Any other type of alarm, except the statistics alarm.
	/// </summary>
    [AlarmClassifier()]
    public class Alarm : AlarmBase
    {
        /// <summary>
        /// This is the length of the data after this field.  After this field should lie another alarm instance.
        /// </summary>
        [MessageField(PackAttributes.Length | PackAttributes.Skip | PackAttributes.Numeric)]
        public byte dataLength;

        /// <summary>
        /// This provides a human readable representation of the alarm.
        /// </summary>
        /// <returns>The alarm printed in human readable format.</returns>
        public override string ToString()
        {
            // The data is printed through util.WriteBytes, so its length comes from the parsed
            // array, not from dataLength.
            return "Alarm code: " + alarmCode.ToString() +
                "\nAlarm state: " + alarmState.ToString() +
                "\nAlarm count: " + alarmCount.ToString() +
                "\nInfo length: " + dataLength.ToString() +
                "\ndata: " + util.WriteBytes(data) + "\n";
        }

        /// <summary>
        /// This is the data after the dataLength field.  After this field should lie another alarm instance.
        /// </summary>
        [MessageField(PackAttributes.Skip | PackAttributes.Count)]
        public byte[] data = new byte[0];
    }
    #endregion
}
