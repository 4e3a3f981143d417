/*
 * Describes the set message for OLT optical power save under ID 633 in the NetworkParams category,
 * tying its request and response types to their field lists and to converters that map each side
 * onto the get message with ID 632. A request is keyed by Port and carries eight settings, all
 * using the get response's field descriptors. The response is described by Port alone. Every
 * property and method builds new arrays and descriptor instances on each call, so nothing is
 * shared between reads.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
	internal class SetOltOpticalPowerSaveDescriptor : MessageDescriptor
	{
		public SetOltOpticalPowerSaveDescriptor() : base(typeof(SetOltOpticalPowerSaveRequest), typeof(SetOltOpticalPowerSaveResponse), 633, "SetOltOpticalPowerSave", "Set Olt Optical Power Save", "", Categories.NetworkParams)
		{
		}


		public override IEnumerable<IMessageConverter> RequestConverters { 
			get 
			{
				// A Set request maps to a Get response; this fits because the request's own fields
				// are the Get response's field descriptors, as GetRequestFields below shows.
				return new IMessageConverter[1]{ new MessageConverter<SetOltOpticalPowerSaveRequest, GetOltOpticalPowerSaveResponse>("Get OLT Optical Power Save  Response", 632, ToGetResponse)};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters { 
			get 
			{
				// The other direction: a Set response becomes a Get request with ID 632, produced
				// by the response's own ToGetRequest method.
				return new IMessageConverter[1]{ new MessageConverter<SetOltOpticalPowerSaveResponse, GetOltOpticalPowerSaveRequest>("Get OLT Optical Power Save  Request", 632, ToGetRequest)};
			}
		}

		/// <summary>
		/// Static helper so the converter can take a method group; all work is done by the
		/// request's instance method.
		/// </summary>
		static private GetOltOpticalPowerSaveResponse ToGetResponse (SetOltOpticalPowerSaveRequest source)
		{
			return source.ToGetResponse();
		}

		static private GetOltOpticalPowerSaveRequest ToGetRequest (SetOltOpticalPowerSaveResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields ()
		{
			// Port comes first, then the eight settings. GetRequestFields repeats this exact list
			// and order, so editing one list without the other makes them disagree.
			return new IFieldDescriptor[9]{ 
																new GetOltOpticalPowerSave_IDField_PortFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_EnabledFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_SleepAfterNoTrafficForMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_OffTimeMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_MinOnTimeMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_MinOnuOffTimeMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_SleepCheckTimerMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_TimeForOnuToBeginToSleepmsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_GraceTimeAfterWakeupForOnuToReturnMsFieldDescriptor()};
		}

		/// <summary>
		/// Port is the sole key that identifies which OLT port the settings apply to.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields ()
		{
			return new IFieldDescriptor[1]{ new GetOltOpticalPowerSave_IDField_PortFieldDescriptor()};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields ()
		{
			return new IFieldDescriptor[9]{ 
																new GetOltOpticalPowerSave_IDField_PortFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_EnabledFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_SleepAfterNoTrafficForMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_OffTimeMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_MinOnTimeMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_MinOnuOffTimeMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_SleepCheckTimerMsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_TimeForOnuToBeginToSleepmsFieldDescriptor(),
																new GetOltOpticalPowerSave_Response_GraceTimeAfterWakeupForOnuToReturnMsFieldDescriptor()};
		}

		/// <summary>
		/// Only Port describes the response, the same single field GetIDFields returns; none of the
		/// eight settings are listed for it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields ()
		{
			return new IFieldDescriptor[1]{ new GetOltOpticalPowerSave_IDField_PortFieldDescriptor()};
		}
	}
}
