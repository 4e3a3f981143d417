/*
 * Describes TelbezoVlanProvBase as a structure classified by its Mode field. The Mode field
 * descriptor is handed to the base constructor as the classifier and is also listed as the only
 * common field. GetSubStructures maps each TelbezoVlanMode value to the subclass that represents
 * it. TelbezoVlanProvUnknown is the entry that carries no mode. The mode field descriptor reads
 * and writes Mode through the property.
 */
using Utilities;

using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
      internal class TelbezoVlanProvBaseDescriptor
      : ClassifiedStructureDescriptor<TelbezoVlanProvBase, TelbezoVlanMode>
  {
    public TelbezoVlanProvBaseDescriptor()
      : base("TelbezoVlanProvBase",
           "TELBEZO Vlan Prov Base",
           "",
           Categories.Misc,
           null,
           new TelbezoVlanProvBase_ModeFieldDescriptor())
    {
    } //TelbezoVlanProvBaseDescriptor()

    public override IEnumerable<IFieldDescriptor> GetCommonFields()
    {
      // Each call returns a new descriptor instance, separate from the one passed to the base
      // constructor.
      IFieldDescriptor[] fields = new IFieldDescriptor[1];
      fields[0] = new TelbezoVlanProvBase_ModeFieldDescriptor();
      return fields;
    } //GetCommonFields

    public override IEnumerable<SubStructureDescriptor<TelbezoVlanMode>> GetSubStructures()
    {
      // Six entries: the unknown entry plus one each for Transparent, Tag, Translation, Trunk and
      // Aggregate. Mapping another mode needs a further entry and a larger array.
      SubStructureDescriptor<TelbezoVlanMode>[] subs = new SubStructureDescriptor<TelbezoVlanMode>[6];
      // The entry without a mode value is TelbezoVlanProvUnknown. Mode values with no matching entry
      // use it.
      subs[0] = new SubStructureDescriptor<TelbezoVlanMode>(typeof(TelbezoVlanProvUnknown));
      subs[1] = new SubStructureDescriptor<TelbezoVlanMode>(typeof(TelbezoVlanProvTransparent), TelbezoVlanMode.Transparent);
      subs[2] = new SubStructureDescriptor<TelbezoVlanMode>(typeof(TelbezoVlanProvTag), TelbezoVlanMode.Tag);
      subs[3] = new SubStructureDescriptor<TelbezoVlanMode>(typeof(TelbezoVlanProvTranslation), TelbezoVlanMode.Translation);
      subs[4] = new SubStructureDescriptor<TelbezoVlanMode>(typeof(TelbezoVlanProvTrunk), TelbezoVlanMode.Trunk);
      subs[5] = new SubStructureDescriptor<TelbezoVlanMode>(typeof(TelbezoVlanProvAggregate), TelbezoVlanMode.Aggregate);
      return subs;
    } //GetSubStructures()
  } //TelbezoVlanProvBaseDescriptor

  internal class TelbezoVlanProvBase_ModeFieldDescriptor
        : FieldDescriptor<TelbezoVlanMode, TelbezoVlanProvBase>
  {
    public TelbezoVlanProvBase_ModeFieldDescriptor() : 
      base("Mode",
           "Mode",
           "")
    {

    } //TelbezoVlanProvBase_ModeFieldDescriptor

    public override TelbezoVlanMode GetValue(TelbezoVlanProvBase parent)
    {
     return parent.Mode;
    } //GetValue

    public override void SetValue(TelbezoVlanProvBase parent, TelbezoVlanMode value)
    {
      parent.Mode = value;
    } //SetValue
  } //TelbezoVlanProvBase_ModeFieldDescriptor
} //Ixnedex.Host.Messages.Oam.Structures
