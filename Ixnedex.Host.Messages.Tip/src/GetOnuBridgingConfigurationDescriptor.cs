using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region GetOnuBridgingConfigurationDescriptor

	/// <summary>Describes the GetOnuBridgingConfiguration message and its fields</summary>
	internal sealed class GetOnuBridgingConfigurationDescriptor : MessageDescriptor
	{
		#region Public Methods

		#region RequestType
		
				/// <summary>Gets the type which represents the inpur parameter to this message</summary>
				public override Type RequestType
				{
					// RequestType, ResponseType and MessageID must name the same message as the
					// classes they describe.
					get { return typeof(GetOnuBridgingConfigurationRequest); }
				}

				#endregion

		#region ResponseType

				/// <summary>Gets the type which represents the reply to this message</summary>
				public override Type ResponseType
				{
					get { return typeof(GetOnuBridgingConfigurationResponse); }
				}

			#endregion

		#region MessageID

				/// <summary>Gets the message ID of this packet</summary>
				public override UInt16 MessageID
				{
					get { return (UInt16)Messages.GetOnuBridgingConfiguration; }
				}

			#endregion

		#region ShortName

					/// <summary>Gets a short name which briefly identifies this packet</summary>
					public override String ShortName
					{
						get { return "GetOnuBridgingConfiguration"; }
					}

				#endregion

		#region LongName

				/// <summary>Gets a long name which briefly identifies this packet</summary>
				public override String LongName
				{
					get { return "Get ONU Bridging Configuration"; }
				}

			#endregion

		#region Description

				/// <summary>Gets a description of this packet</summary>
				public override String Description
				{
					get { return "ONU bridging configuration"; }
				}

			#endregion

		#region Category

				/// <summary>Returns the category that GetOnuBridgingConfiguration belongs to</summary>
				public override ICategory Category
				{
					// This message is filed under the Classification category.
					get { return Categories.Classification; }
				}

			#endregion

		#region RequestConverters
		
		/// <summary>Gets an enumeration of IMessageConverters for this message</summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
					// A Get request can be turned into a Set reply, since both carry only the ONU.
					yield return new MessageConverter<GetOnuBridgingConfigurationRequest, SetOnuBridgingConfigurationResponse>("To Set ONU Bridging Configuration Response", (UInt16)Messages.SetOnuBridgingConfiguration, ToSetResponse);
			}
		}

			#endregion

		#region ResponseConverters

		/// <summary>Gets an enumeration of IMessageConverter objects for this message</summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
					// A Get reply can be turned into a Set request, since both carry the ONU and
					// all four settings.
					yield return new MessageConverter<GetOnuBridgingConfigurationResponse, SetOnuBridgingConfigurationRequest>("To Set ONU Bridging Configuration Request", (UInt16)Messages.SetOnuBridgingConfiguration, ToSetRequest);
			}
		}

		#endregion

					#region Conversion methods

						#region ToSetResponse

						private static SetOnuBridgingConfigurationResponse ToSetResponse(GetOnuBridgingConfigurationRequest source)
						{
							return source.ToSetResponse();
						}

						#endregion

						#region ToSetRequest

						private static SetOnuBridgingConfigurationRequest ToSetRequest(GetOnuBridgingConfigurationResponse source)
						{
							return source.ToSetRequest();
						}

						#endregion

					#endregion

					#region GetAllFields

			/// <summary>Enumerates all of the fields of a message</summary>
			public override IEnumerable<IFieldDescriptor> GetAllFields()
			{
				// The fields are listed in the same order as they are packed on the wire.
				yield return new OnuIDFieldDescriptor();

						yield return new AggLearnLimResponseFieldDescriptor();

						yield return new FloodUnknownDaResponseFieldDescriptor();

						yield return new AllowLocalSwitchingResponseFieldDescriptor();

						yield return new DownstreamBurstToleranceResponseFieldDescriptor();
			}

				#endregion

					#region GetIDFields

			/// <summary>Enumerates all of the ID fields of a message</summary>
			public override IEnumerable<IFieldDescriptor> GetIDFields()
			{
						// The ONU is the only ID field. SendResult checks the same field for a
						// mismatch between request and reply.
						yield return new OnuIDFieldDescriptor();
			}

				#endregion

					#region GetRequestFields

					/// <summary>Enumerates the fields which are request parameters of this object</summary>
					public override IEnumerable<IFieldDescriptor> GetRequestFields()
					{
							// The Get request carries the ONU and nothing else.
							yield return new OnuIDFieldDescriptor();
					}

						#endregion

					#region GetResponseFields

					/// <summary>Enumerates the fields which are response parameters of this object</summary>
					public override IEnumerable<IFieldDescriptor> GetResponseFields()
					{
						yield return new OnuIDFieldDescriptor();

						yield return new AggLearnLimResponseFieldDescriptor();

						yield return new FloodUnknownDaResponseFieldDescriptor();

						yield return new AllowLocalSwitchingResponseFieldDescriptor();

						yield return new DownstreamBurstToleranceResponseFieldDescriptor();
					}

		#endregion

		#endregion

		#region Private classes

		#region OnuIDFieldDescriptor

		/// <summary>
		/// The ONU is shared by all four message types, so this descriptor accepts any of them as
		/// the parent.
		/// </summary>
		private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			#region Public Methods

					#region ShortName

					/// <summary>Returns the short name of the Onu field</summary>
					public override String ShortName
					{
						get { return "Onu"; }
					}

					#endregion

			#region LongName

				/// <summary>Gets a long name which briefly identifies this field</summary>
				public override String LongName
				{
					get { return "ONU"; }
				}

			#endregion

			#region Description

				/// <summary>Gets a description of this field</summary>
				public override string Description
				{
					get { return "ONU to manage"; }
				}

			#endregion

			#region GetValue

					/// <summary>Gets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <returns>The value of the field represented by this descriptor</returns>
					public override MacAddress GetValue(Object parent)
					{
						// A null parent throws ArgumentNullException before any type test is made.
						if (parent == null) throw new ArgumentNullException("parent");

						// Each type is tested in turn, and the first one that matches decides
						// which property is read.
						if (parent != null && typeof(GetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							return ((GetOnuBridgingConfigurationRequest)parent).Onu;
						}
						else if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							return ((GetOnuBridgingConfigurationResponse)parent).Onu;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							return ((SetOnuBridgingConfigurationRequest)parent).Onu;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							return ((SetOnuBridgingConfigurationResponse)parent).Onu;
						}


						// Reached only when the parent is none of the four message types.
						throw new ArgumentException("parent was not of correct type for this field");
					}

					#endregion

					#region SetValue

					/// <summary>Sets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <param name="value">The value the field represented by this descriptor is to be set to</param>
					public override void SetValue(Object parent, MacAddress value)
					{
						// A null value is not stopped here; it reaches the Onu setter of the
						// parent, which throws.
						if (parent == null) throw new ArgumentNullException("parent");

						if (parent != null && typeof(GetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							((GetOnuBridgingConfigurationRequest)parent).Onu = value;
							return;
						}
						else if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							((GetOnuBridgingConfigurationResponse)parent).Onu = value;
							return;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							((SetOnuBridgingConfigurationRequest)parent).Onu = value;
							return;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							((SetOnuBridgingConfigurationResponse)parent).Onu = value;
							return;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

						#endregion

			#endregion
		}

			#endregion

		#region AggLearnLimResponseFieldDescriptor

		/// <summary>
		/// The settings fields live only on the Get reply and the Set request, so only those two
		/// types are accepted as parent.
		/// </summary>
		private class AggLearnLimResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			#region Public Methods

					#region ShortName

					/// <summary>Returns the short name of the AggLearnLim field</summary>
					public override String ShortName
					{
						get { return "AggLearnLim"; }
					}

					#endregion

			#region LongName

				/// <summary>Gets a long name which briefly identifies this field</summary>
				public override String LongName
				{
					get { return "Agg Learn Lim"; }
				}

			#endregion

			#region Description

				/// <summary>Gets a description of this field</summary>
				public override string Description
				{
					get { return "Aggregate ONU learn limit"; }
				}

			#endregion

			#region GetValue

					/// <summary>Gets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <returns>The value of the field represented by this descriptor</returns>
					public override UInt16 GetValue(Object parent)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						// The Get request and the Set reply have no learn limit, so passing either
						// of them throws ArgumentException below.
						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							return ((GetOnuBridgingConfigurationResponse)parent).AggLearnLim;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							return ((SetOnuBridgingConfigurationRequest)parent).AggLearnLim;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

					#endregion

					#region SetValue

					/// <summary>Sets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <param name="value">The value the field represented by this descriptor is to be set to</param>
					public override void SetValue(Object parent, UInt16 value)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						// Writing follows the same type tests as reading, so a field can always be
						// set on any parent it can be read from.
						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							((GetOnuBridgingConfigurationResponse)parent).AggLearnLim = value;
							return;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							((SetOnuBridgingConfigurationRequest)parent).AggLearnLim = value;
							return;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

						#endregion

			#endregion
		}

			#endregion

		#region FloodUnknownDaResponseFieldDescriptor

		/// <summary>
		/// This descriptor accepts a Get reply or a Set request as parent; any other type throws
		/// ArgumentException.
		/// </summary>
		private class FloodUnknownDaResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region Public Methods

					#region ShortName

					/// <summary>Returns the short name of the FloodUnknownDa field</summary>
					public override String ShortName
					{
						get { return "FloodUnknownDa"; }
					}

					#endregion

			#region LongName

				/// <summary>Gets a long name which briefly identifies this field</summary>
				public override String LongName
				{
					get { return "Flood Unknown Da"; }
				}

			#endregion

			#region Description

				/// <summary>Gets a description of this field</summary>
				public override string Description
				{
					get { return "Flood unknown DA"; }
				}

			#endregion

			#region GetValue

					/// <summary>Gets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <returns>The value of the field represented by this descriptor</returns>
					public override Boolean GetValue(Object parent)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							return ((GetOnuBridgingConfigurationResponse)parent).FloodUnknownDa;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							return ((SetOnuBridgingConfigurationRequest)parent).FloodUnknownDa;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

					#endregion

					#region SetValue

					/// <summary>Sets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <param name="value">The value the field represented by this descriptor is to be set to</param>
					public override void SetValue(Object parent, Boolean value)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							((GetOnuBridgingConfigurationResponse)parent).FloodUnknownDa = value;
							return;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							((SetOnuBridgingConfigurationRequest)parent).FloodUnknownDa = value;
							return;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

						#endregion

			#endregion
		}

			#endregion

		#region AllowLocalSwitchingResponseFieldDescriptor

		/// <summary>
		/// Parent types accepted: the Get reply and the Set request. Anything else throws
		/// ArgumentException.
		/// </summary>
		private class AllowLocalSwitchingResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region Public Methods

					#region ShortName

					/// <summary>Returns the short name of the AllowLocalSwitching field</summary>
					public override String ShortName
					{
						get { return "AllowLocalSwitching"; }
					}

					#endregion

			#region LongName

				/// <summary>Gets a long name which briefly identifies this field</summary>
				public override String LongName
				{
					get { return "Allow Local Switching"; }
				}

			#endregion

			#region Description

				/// <summary>Gets a description of this field</summary>
				public override string Description
				{
					get { return "Allow local switching"; }
				}

			#endregion

			#region GetValue

					/// <summary>Gets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <returns>The value of the field represented by this descriptor</returns>
					public override Boolean GetValue(Object parent)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							return ((GetOnuBridgingConfigurationResponse)parent).AllowLocalSwitching;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							return ((SetOnuBridgingConfigurationRequest)parent).AllowLocalSwitching;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

					#endregion

					#region SetValue

					/// <summary>Sets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <param name="value">The value the field represented by this descriptor is to be set to</param>
					public override void SetValue(Object parent, Boolean value)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							((GetOnuBridgingConfigurationResponse)parent).AllowLocalSwitching = value;
							return;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							((SetOnuBridgingConfigurationRequest)parent).AllowLocalSwitching = value;
							return;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

						#endregion

			#endregion
		}

			#endregion

		#region DownstreamBurstToleranceResponseFieldDescriptor

		/// <summary>
		/// Parent types accepted: the Get reply and the Set request. Anything else throws
		/// ArgumentException.
		/// </summary>
		private class DownstreamBurstToleranceResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region Public Methods

					#region ShortName

					/// <summary>Returns the short name of the DownstreamBurstTolerance field</summary>
					public override String ShortName
					{
						get { return "DownstreamBurstTolerance"; }
					}

					#endregion

			#region LongName

				/// <summary>Gets a long name which briefly identifies this field</summary>
				public override String LongName
				{
					get { return "Downstream Burst Tolerance"; }
				}

			#endregion

			#region Description

				/// <summary>Gets a description of this field</summary>
				public override string Description
				{
					get { return "Enable downstream burst tolerance"; }
				}

			#endregion

			#region GetValue

					/// <summary>Gets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <returns>The value of the field represented by this descriptor</returns>
					public override Boolean GetValue(Object parent)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							return ((GetOnuBridgingConfigurationResponse)parent).DownstreamBurstTolerance;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							return ((SetOnuBridgingConfigurationRequest)parent).DownstreamBurstTolerance;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

					#endregion

					#region SetValue

					/// <summary>Sets the value of this field given a pointer to a an object which is the superclass of this object</summary>
					/// <param name="parent">An object whose type is the superclass of this object</param>
					/// <param name="value">The value the field represented by this descriptor is to be set to</param>
					public override void SetValue(Object parent, Boolean value)
					{
						if (parent == null) throw new ArgumentNullException("parent");

						if (parent != null && typeof(GetOnuBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
						{
							((GetOnuBridgingConfigurationResponse)parent).DownstreamBurstTolerance = value;
							return;
						}
						else if (parent != null && typeof(SetOnuBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
						{
							((SetOnuBridgingConfigurationRequest)parent).DownstreamBurstTolerance = value;
							return;
						}


						throw new ArgumentException("parent was not of correct type for this field");
					}

						#endregion

			#endregion
		}

			#endregion

			#endregion
	}

	#endregion
}
