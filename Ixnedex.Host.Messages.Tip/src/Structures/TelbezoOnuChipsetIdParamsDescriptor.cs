/*
 * Lets generic framework code read and write the four properties of TelbezoOnuChipsetIdParams by
 * name. GetFields lists VendorId, ChipsetId, Revision and Date in the same order that
 * TelbezoOnuChipsetIdParams.Pack writes them. Each nested accessor checks and casts an untyped
 * parent before it uses its one property. Date differs from the rest: it is a bounded byte list,
 * its accessor reports fixed list bounds through GetListInfo, and setting it goes through a
 * property setter that enforces bounds.
 */
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures{


	/// <summary>
	/// Describes the fields of TelbezoOnuChipsetIdParams for generic display and editing.
	/// </summary>
	internal sealed class TelbezoOnuChipsetIdParamsDescriptor : StructureDescriptor<TelbezoOnuChipsetIdParams>{



		#region Overrides of StructureDescriptor<TelbezoOnuChipsetIdParams>


		public override string ShortName{
			get{
				return "TelbezoOnuChipsetIdParams";
			}
		}


		public override string LongName{
			get{
				return "Telbezo ONU Chipset ID Params";
			}
		}


		public override string Description{
			get{
				return "Parameters for TELBEZO \"get ONU chipset ID\" TLV";
			}
		}


		public override ICategory Category{
			get{
				return Categories.Telbezo;
			}
		}


		public override ILengthFieldInfo LengthFieldInfo{
			get{
				return null;
			}
		}


		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields(){
			// Returns a new array on each call. The order matches the Pack and Unpack order of
			// TelbezoOnuChipsetIdParams, so a display follows the packed layout: two 2-byte ids,
			// one revision byte, then the date bytes, as summed by GetByteLength.
			return new IFieldDescriptor[]{new VendorIdFieldDescriptor(), new ChipsetIdFieldDescriptor(), new RevisionFieldDescriptor(), new DateFieldDescriptor()};
		}


		#endregion


		private sealed class VendorIdFieldDescriptor : FieldDescriptor<ushort>{


			#region Overrides of FieldDescriptor<ushort>


			public override string ShortName{
				get{
					return "VendorId";
				}
			}


			public override string LongName{
				get{
					return "Vendor ID";
				}
			}


			public override string Description{
				get{
					return "Vendor ID (JDEC ID)";
				}
			}



			/// <summary>
			/// Null throws ArgumentNullException, and a parent of any other type throws
			/// ArgumentException. The three other accessors here keep the same rule.
			/// </summary>
			public override ushort GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuChipsetIdParams)parent).VendorId;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Accepts the full ushort range, 0 through 65535, with no further checks. BinaryWriter
			/// later writes it as two bytes.
			/// </summary>
			public override void SetValue(object parent, ushort value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuChipsetIdParams)parent).VendorId = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		private sealed class ChipsetIdFieldDescriptor : FieldDescriptor<ushort>{


			#region Overrides of FieldDescriptor<ushort>


			public override string ShortName{
				get{
					return "ChipsetId";
				}
			}


			public override string LongName{
				get{
					return "Chipset ID";
				}
			}


			public override string Description{
				get{
					return "Chipset ID (part number)";
				}
			}



			public override ushort GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuChipsetIdParams)parent).ChipsetId;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, ushort value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuChipsetIdParams)parent).ChipsetId = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		private sealed class RevisionFieldDescriptor : FieldDescriptor<byte>{


			#region Overrides of FieldDescriptor<byte>


			public override string ShortName{
				get{
					return "Revision";
				}
			}


			public override string LongName{
				get{
					return "Revision";
				}
			}


			public override string Description{
				get{
					return "Chip revision";
				}
			}



			public override byte GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuChipsetIdParams)parent).Revision;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Accepts any byte. Pack writes it as the single byte after the two ids.
			/// </summary>
			public override void SetValue(object parent, byte value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuChipsetIdParams)parent).Revision = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}

		/// <summary>
		/// The bound of 3 entries is written both in the parent's default constructor and in
		/// GetListInfo here, so changing the date size needs both edits.
		/// </summary>
		private sealed class DateFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>>{


			#region Overrides of FieldDescriptor<BoundedList<byte>>


			public override string ShortName{
				get{
					return "Date";
				}
			}


			public override string LongName{
				get{
					return "Date";
				}
			}


			public override string Description{
				get{
					return "Chip manufacturing date (YY/MM/DD)";
				}
			}



			/// <summary>
			/// Gets general information about lists of this field type
			/// </summary>
			public override IListFieldInfo GetListInfo(){
				// Reports a minimum and maximum of 3 entries, matching the bounds Date is created
				// with in TelbezoOnuChipsetIdParams.
				return new ListFieldInfo<byte>(3, 3, null, null);
			}


			/// <summary>
			/// Returns the parent's own list object, because the Date getter returns its field.
			/// Changing entries in the result changes the parent directly.
			/// TelbezoOnuChipsetIdParams.Clone is the way to get an independent list.
			/// </summary>
			public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(object parent){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					return ((TelbezoOnuChipsetIdParams)parent).Date;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Goes through the Date setter, which throws ArgumentNullException for null and
			/// ArgumentException unless the new list has the same bounds as the current one, 3 and
			/// 3 for a default-built parent. A list built with bounds 3 and 6, for example, is
			/// rejected. An accepted list object is stored as is, so later changes to it show in
			/// the parent.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value){
				if(parent == null){
					throw new System.ArgumentNullException("parent");
				}
				if(parent != null && typeof(TelbezoOnuChipsetIdParams).IsAssignableFrom(parent.GetType())){
					((TelbezoOnuChipsetIdParams)parent).Date = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}


			#endregion


		}
	}
}
