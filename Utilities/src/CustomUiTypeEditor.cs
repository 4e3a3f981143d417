/*
 * A modal property-grid editor for generic collections. It edits the value with a
 * CustomCollectionEditor and rebuilds the result into the value's own collection type.
 */
using System;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

namespace Utilities
{
  public class CustomUiTypeEditor : UITypeEditor
  {
    public CustomUiTypeEditor() : base()
    {
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // The value must be a generic type whose first type argument is the item type and which has
      // a constructor taking IEnumerable of that item. For example, List<int> resolves to
      // List<int>(IEnumerable<int>).
      Type collectionType = value.GetType();
      Type itemType = collectionType.GetGenericArguments()[0];
      Type enumerableType = typeof(IEnumerable<>).MakeGenericType(itemType);
      ConstructorInfo constructor = collectionType.GetConstructor(new[] { enumerableType });
      InitEditor(collectionType);
      return constructor.Invoke(new[] { cce.EditValue(context, provider, value) });
    }

    public override UITypeEditorEditStyle GetEditStyle(
        ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }
    private void InitEditor(Type type)
    {
      // The editor is created for the first collection type seen and then reused for all later
      // edits.
      if (cce == null)
      {
        cce = new CustomCollectionEditor(type);
      }
    }
    private CustomCollectionEditor cce;
  }
}
