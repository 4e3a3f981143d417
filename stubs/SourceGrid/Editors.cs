// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: cell editors. The grid shows the editor's control over the cell (double
// click or F2), Enter or leaving the control stores the converted value through the cell's value
// model, Escape cancels.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevAge.ComponentModel;

namespace SourceGrid.Cells.Editors
{
	public abstract class EditorBase
	{
		protected EditorBase(Type valueType)
		{
			ValueType = valueType;
			NullString = string.Empty;
		}

		/// <summary>The type edited values are converted to.</summary>
		public Type ValueType { get; set; }

		/// <summary>The text that stands for a null value.</summary>
		public string NullString { get; set; }

		/// <summary>The cell being (or last) edited.</summary>
		public CellContext EditCellContext { get; internal set; }

		public GridVirtual Grid
		{
			get { return EditCellContext.Grid; }
		}

		/// <summary>Puts a value into the editor.</summary>
		public virtual void SetEditValue(object editValue)
		{
		}

		/// <summary>
		/// Converts the value to ValueType and stores it through the cell's value model. False when
		/// it cannot be converted or the cell has no value model.
		/// </summary>
		public virtual bool SetCellValue(CellContext cellContext, object newValue)
		{
			var e = new ConvertingObjectEventArgs(newValue, ValueType);
			OnConvertingObjectToValue(e);
			if (e.ConvertingStatus != ConvertingStatus.Completed)
				return false;
			if (cellContext.Cell == null || cellContext.Cell.Model.ValueModel == null)
				return false;
			cellContext.Cell.Model.ValueModel.SetValue(cellContext, e.Value);
			if (cellContext.Grid != null)
				cellContext.Grid.InvalidateRange(cellContext.CellRange);
			return true;
		}

		/// <summary>
		/// Converts e.Value to e.DestinationType unless the status is already Completed or Error:
		/// NullString and null give null, strings go through the type's converter.
		/// </summary>
		protected virtual void OnConvertingObjectToValue(ConvertingObjectEventArgs e)
		{
			if (e.ConvertingStatus != ConvertingStatus.Converting)
				return;
			object value = e.Value;
			Type type = e.DestinationType;
			if (value is string && (string)value == NullString)
				value = null;
			try
			{
				if (value == null)
				{
					if (type != null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
					{
						e.ConvertingStatus = ConvertingStatus.Error;
						return;
					}
				}
				else if (type != null && !type.IsInstanceOfType(value))
				{
					Type target = Nullable.GetUnderlyingType(type) ?? type;
					if (value is string)
						value = TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, (string)value);
					else
						value = Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
				}
				e.Value = value;
				e.ConvertingStatus = ConvertingStatus.Completed;
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException
				|| ex is OverflowException || ex is NotSupportedException || ex.InnerException is FormatException
				|| ex.InnerException is OverflowException)
			{
				e.ConvertingStatus = ConvertingStatus.Error;
			}
		}

		internal abstract void StartEdit(CellContext context);

		internal abstract void StopEdit();

		internal abstract object GetEditedValue();
	}

	/// <summary>An editor that edits through a WinForms control placed over the cell.</summary>
	public abstract class EditorControlBase : EditorBase
	{
		private System.Windows.Forms.Control control;

		protected EditorControlBase(Type valueType)
			: base(valueType)
		{
		}

		public System.Windows.Forms.Control Control
		{
			get
			{
				if (control == null)
				{
					control = CreateControl();
					control.Visible = false;
					control.KeyDown += Control_KeyDown;
					control.Leave += (s, e) =>
					{
						if (Grid != null)
							Grid.EndEdit(true, false);
					};
				}
				return control;
			}
		}

		protected abstract System.Windows.Forms.Control CreateControl();

		/// <summary>Shows the control (already placed over the cell and holding the value) and focuses it.</summary>
		protected virtual void ShowControl(System.Windows.Forms.Control editorControl)
		{
			editorControl.Visible = true;
			editorControl.BringToFront();
			editorControl.Focus();
		}

		internal override void StartEdit(CellContext context)
		{
			EditCellContext = context;
			System.Windows.Forms.Control c = Control;
			if (c.Parent != context.Grid)
			{
				if (c.Parent != null)
					c.Parent.Controls.Remove(c);
				context.Grid.Controls.Add(c);
			}
			c.Bounds = context.Grid.RangeToRectangle(context.CellRange);
			SetEditValue(context.Value);
			ShowControl(c);
		}

		internal override void StopEdit()
		{
			Control.Visible = false;
		}

		private void Control_KeyDown(object sender, KeyEventArgs e)
		{
			if (Grid == null)
				return;
			if (e.KeyCode == Keys.Enter && !e.Control && !e.Shift)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				Grid.EndEdit(true, true);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				Grid.EndEdit(false, true);
			}
		}
	}

	/// <summary>A text box; the text is converted to the value type.</summary>
	public class TextBox : EditorControlBase
	{
		public TextBox(Type valueType)
			: base(valueType)
		{
		}

		public new System.Windows.Forms.TextBox Control
		{
			get { return (System.Windows.Forms.TextBox)base.Control; }
		}

		protected override System.Windows.Forms.Control CreateControl()
		{
			return new System.Windows.Forms.TextBox();
		}

		public override void SetEditValue(object editValue)
		{
			base.SetEditValue(editValue);
			if (editValue == null)
				Control.Text = NullString;
			else if (editValue is string)
				Control.Text = (string)editValue;
			else
				Control.Text = TypeDescriptor.GetConverter(editValue).ConvertToString(null, CultureInfo.CurrentCulture, editValue);
			Control.SelectAll();
		}

		internal override object GetEditedValue()
		{
			return Control.Text;
		}
	}

	/// <summary>A text box that takes only the characters of a number.</summary>
	public class TextBoxNumeric : TextBox
	{
		public TextBoxNumeric(Type valueType)
			: base(valueType)
		{
		}

		protected override System.Windows.Forms.Control CreateControl()
		{
			var box = new System.Windows.Forms.TextBox();
			NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
			box.KeyPress += (s, e) =>
			{
				if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
					return;
				string ch = e.KeyChar.ToString();
				if (ch == format.NegativeSign || ch == format.NumberDecimalSeparator)
					return;
				e.Handled = true;
			};
			return box;
		}
	}

	/// <summary>A NumericUpDown with the given maximum, minimum and increment.</summary>
	public class NumericUpDown : EditorControlBase
	{
		private readonly decimal maximum;
		private readonly decimal minimum;
		private readonly decimal increment;

		public NumericUpDown(Type valueType, decimal maximum, decimal minimum, decimal increment)
			: base(valueType)
		{
			this.maximum = maximum;
			this.minimum = minimum;
			this.increment = increment;
		}

		public new System.Windows.Forms.NumericUpDown Control
		{
			get { return (System.Windows.Forms.NumericUpDown)base.Control; }
		}

		protected override System.Windows.Forms.Control CreateControl()
		{
			var upDown = new System.Windows.Forms.NumericUpDown();
			upDown.Maximum = maximum;
			upDown.Minimum = minimum;
			upDown.Increment = increment;
			return upDown;
		}

		/// <summary>Shows the value, limited to the minimum and maximum.</summary>
		public override void SetEditValue(object editValue)
		{
			base.SetEditValue(editValue);
			decimal value = editValue == null ? minimum : Convert.ToDecimal(editValue, CultureInfo.CurrentCulture);
			Control.Value = Math.Max(minimum, Math.Min(maximum, value));
		}

		internal override object GetEditedValue()
		{
			return Control.Value;
		}
	}
}
