/*
 * Gives generic framework code named, typed access to the twelve properties of
 * TelbezoOnuCapabilitiesParams without that code knowing the type. The outer descriptor supplies
 * the structure's names, category and field list. GetFields builds one nested accessor per
 * property. Each accessor's GetValue and SetValue cast an object parent back to
 * TelbezoOnuCapabilitiesParams before touching their one property. The accessors hold no state, so
 * one instance can serve any number of parents, and their calls need no particular order.
 */
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures{


	/// <summary>
	/// Describes each field of TelbezoOnuCapabilitiesParams for generic display and editing. Each
	/// nested descriptor reads and writes one property through an untyped parent.
	/// </summary>
	internal sealed class TelbezoOnuCapabilitiesParamsDescriptor : StructureDescriptor<TelbezoOnuCapabilitiesParams>{



		#region Overrides of StructureDescriptor<TelbezoOnuCapabilitiesParams>


		/// <summary>
		/// Returns the exact type name, while LongName gives a spaced, readable form of the same
		/// name for display.
		/// </summary>
		public override string ShortName{
			get{
				return "TelbezoOnuCapabilitiesParams";
			}
		}


		/// <summary>
		/// Display text only; the nested accessors are tied to their properties by code, not by
		/// matching this or any other name.
		/// </summary>
		public override string LongName{
			get{
				return "Telbezo ONU Capabilities Params";
			}
		}


		public override string Description{
			get{
				return "Parameters for TELBEZO \"get ONU capabilities\" TLV";
			}
		}


		/// <summary>
		/// Puts this structure under the shared Telbezo category, the same one
		/// TelbezoOnuChipsetIdParamsDescriptor reports.
		/// </summary>
		public override ICategory Category{
			get{
				return Categories.Telbezo;
			}
		}


		/// <summary>
		/// Returns null, so this descriptor offers no length field info.
		/// TelbezoOnuChipsetIdParamsDescriptor does the same.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo{
			get{
				return null;
			}
		}


		/// <summary>
		/// Builds a fresh array of twelve new accessors on every call, so a caller may keep or
		/// alter the result without affecting later calls. The order here is the order in which
		/// consumers receive the fields. A property added to TelbezoOnuCapabilitiesParams needs a
		/// new nested accessor and a matching entry here, or it stays invisible through this
		/// descriptor.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields(){
			return new IFieldDescriptor[]{new ServicesFieldDescriptor(), new NumGePortsFieldDescriptor(), new GePortMapFieldDescriptor(), new NumFePortsFieldDescriptor(), new FePortMapFieldDescriptor(), new NumPotsPortsFieldDescriptor(), new NumE1PortsFieldDescriptor(), new NumUpstreamQueuesFieldDescriptor(), new NumQueuesPerPortUpMaxFieldDescriptor(), new NumDownstreamQueuesFieldDescriptor(), new NumQueuesPerPortDnMaxFieldDescriptor(), new BatteryBackupFieldDescriptor()};
		}


		#endregion


		/// <summary>
		/// Exposes the Services property of TelbezoOnuCapabilitiesParams.
		/// </summary>
		private sealed class ServicesFieldDescriptor : FieldDescriptor<TelbezoOnuServicesSupported>{


			#region Overrides of FieldDescriptor<TelbezoOnuServicesSupported>


			public override string ShortName{
				get{
					return "Services";
				}
			}


			public override string LongName{
				get{
					return "Services";
				}
			}


			public override string Description{
				get{
					return "Services supported by this ONU";
				}
			}



			/// <summary>
			/// A null parent throws ArgumentNullException. Any parent that is not a
			/// TelbezoOnuCapabilitiesParams, or a type assignable to it, throws ArgumentException.
			/// Every descriptor below follows the same rule.
			/// </summary>
			public override TelbezoOnuServicesSupported GetValue(object parent){
				// Checked first so that null reports ArgumentNullException. Without this check,
				// the null guard in the next test would send null on to the generic
				// ArgumentException below.
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				// Tests the parent's runtime type, so the declared type of the caller's variable
				// does not matter. Passing a TelbezoOnuChipsetIdParams here, for example, reaches
				// the ArgumentException below.
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).Services;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Assigns through the Services property, so any checks or side effects in that
			/// property's setter apply. This accessor adds nothing beyond the parent checks.
			/// </summary>
			public override void SetValue(object parent, TelbezoOnuServicesSupported value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).Services = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// Follows the same pattern as Services: one property, the same null and type checks, and
		/// no state of its own.
		/// </summary>
		private sealed class NumGePortsFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumGePorts";
				}
			}


			public override string LongName{
				get{
					return "Num Ge Ports";
				}
			}


			public override string Description{
				get{
					return "Number of gigabit ethernet ports";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumGePorts;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Stores the value as given. The byte type already limits it to 0 through 255, and no
			/// check ties it to the bits set in GePortMap, so the two can disagree.
			/// </summary>
			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumGePorts = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// The only accessors in this structure typed as ulong are this one and
		/// FePortMapFieldDescriptor, so framework code handles these two maps as whole 64-bit
		/// values.
		/// </summary>
		private sealed class GePortMapFieldDescriptor : FieldDescriptor<ulong>{


			#region Overrides of FieldDescriptor<ulong>


			public override string ShortName{
				get{
					return "GePortMap";
				}
			}


			public override string LongName{
				get{
					return "Ge Port Map";
				}
			}


			public override string Description{
				get{
					return "Bitmap of ports that are gigabit ethernet ports";
				}
			}



			public override ulong GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).GePortMap;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Replaces all 64 bits at once, because there is no per-bit access here. Changing one
			/// port bit means getting the value, changing the bit and setting the whole value back.
			/// </summary>
			public override void SetValue(object parent, ulong value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).GePortMap = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// Counterpart of NumGePorts for the fast ethernet count, with the same byte range and no
		/// cross-field checks.
		/// </summary>
		private sealed class NumFePortsFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumFePorts";
				}
			}


			public override string LongName{
				get{
					return "Num Fe Ports";
				}
			}


			public override string Description{
				get{
					return "Number of fast ethernet ports";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumFePorts;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// As with NumGePorts, the count is stored as given and is not compared with FePortMap.
			/// </summary>
			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumFePorts = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		private sealed class FePortMapFieldDescriptor : FieldDescriptor<ulong>{


			#region Overrides of FieldDescriptor<ulong>


			public override string ShortName{
				get{
					return "FePortMap";
				}
			}


			public override string LongName{
				get{
					return "Fe Port Map";
				}
			}


			public override string Description{
				get{
					return "Bitmap of ports that are fast ethernet ports";
				}
			}



			public override ulong GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).FePortMap;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Like GePortMap, this replaces the whole 64-bit map. Nothing here stops the same bit
			/// from being set in both GePortMap and FePortMap.
			/// </summary>
			public override void SetValue(object parent, ulong value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).FePortMap = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// This and each byte accessor after it keep the NumGePorts pattern: one property, the full
		/// 0 through 255 range, and no checks against other fields.
		/// </summary>
		private sealed class NumPotsPortsFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumPotsPorts";
				}
			}


			public override string LongName{
				get{
					return "Num Pots Ports";
				}
			}


			public override string Description{
				get{
					return "Number of plain-old-telephone-service ports";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumPotsPorts;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumPotsPorts = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// Stores the E1 count as given. No other port count or map is adjusted when it changes.
		/// </summary>
		private sealed class NumE1PortsFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumE1Ports";
				}
			}


			public override string LongName{
				get{
					return "Num E1 Ports";
				}
			}


			public override string Description{
				get{
					return "Number of E1 (TDM) ports";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumE1Ports;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumE1Ports = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// The first of four queue accessors, which can be set in any order because none of them
		/// reads another field.
		/// </summary>
		private sealed class NumUpstreamQueuesFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumUpstreamQueues";
				}
			}


			public override string LongName{
				get{
					return "Num Upstream Queues";
				}
			}


			public override string Description{
				get{
					return "Number of upstream queues";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumUpstreamQueues;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumUpstreamQueues = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		private sealed class NumQueuesPerPortUpMaxFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumQueuesPerPortUpMax";
				}
			}


			public override string LongName{
				get{
					return "Num Queues Per Port Up Max";
				}
			}


			public override string Description{
				get{
					return "Max number of queues per port upstream";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumQueuesPerPortUpMax;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Not checked against NumUpstreamQueues, so a per-port maximum larger than the total,
			/// such as 8 against 4, is accepted here.
			/// </summary>
			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumQueuesPerPortUpMax = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// Downstream counterpart of NumUpstreamQueues, with the same byte range.
		/// </summary>
		private sealed class NumDownstreamQueuesFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumDownstreamQueues";
				}
			}


			public override string LongName{
				get{
					return "Num Downstream Queues";
				}
			}


			public override string Description{
				get{
					return "Number of downstream queues";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumDownstreamQueues;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumDownstreamQueues = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		private sealed class NumQueuesPerPortDnMaxFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "NumQueuesPerPortDnMax";
				}
			}


			public override string LongName{
				get{
					return "Num Queues Per Port Dn Max";
				}
			}


			public override string Description{
				get{
					return "Max number of queues per port downstream";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).NumQueuesPerPortDnMax;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Likewise not checked against NumDownstreamQueues, so a value of 255 is stored even
			/// when the downstream total is 0.
			/// </summary>
			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).NumQueuesPerPortDnMax = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// Typed FieldDescriptor&lt;bool&gt;, so framework code sees this field as true or false
		/// rather than as a number or a bitmap.
		/// </summary>
		private sealed class BatteryBackupFieldDescriptor : FieldDescriptor<bool>{


			#region Overrides of FieldDescriptor<bool>


			public override string ShortName{
				get{
					return "BatteryBackup";
				}
			}


			public override string LongName{
				get{
					return "Battery Backup";
				}
			}


			public override string Description{
				get{
					return "Supports battery backup";
				}
			}



			public override bool GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuCapabilitiesParams)parent).BatteryBackup;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Only the two values true and false exist, so no range applies. The parent checks are
			/// the only way this call fails.
			/// </summary>
			public override void SetValue(object parent, bool value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuCapabilitiesParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuCapabilitiesParams)parent).BatteryBackup = value;
					return;
				}
				// Reached only for a non-null parent of the wrong type, as in every other accessor
				// in this file.
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}
	}
}
