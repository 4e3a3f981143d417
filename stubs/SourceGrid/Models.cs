// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: the models a cell reads its value, image and tool tip text from.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SourceGrid.Cells.Models
{
	public interface IModel
	{
	}

	public interface IValueModel : IModel
	{
		object GetValue(CellContext cellContext);
		void SetValue(CellContext cellContext, object value);
	}

	public interface IImage : IModel
	{
		Image GetImage(CellContext cellContext);
	}

	public interface IToolTipText : IModel
	{
		string GetToolTipText(CellContext cellContext);
	}

	/// <summary>A value kept in the model itself (the same for every position).</summary>
	public class ValueModel : IValueModel
	{
		private object value;

		public ValueModel(object value)
		{
			this.value = value;
		}

		public object GetValue(CellContext cellContext)
		{
			return value;
		}

		public void SetValue(CellContext cellContext, object value)
		{
			this.value = value;
		}
	}

	/// <summary>A fixed tool tip text.</summary>
	public class ToolTip : IToolTipText
	{
		public string ToolTipText { get; set; }

		public string GetToolTipText(CellContext cellContext)
		{
			return ToolTipText;
		}
	}

	/// <summary>
	/// The models of a cell. AddModel puts a model in the slot of each kind it is (value, image,
	/// tool tip), replacing the one there; other models are kept in a list.
	/// </summary>
	public class ModelContainer
	{
		private readonly List<IModel> others = new List<IModel>();

		public IValueModel ValueModel { get; set; }
		internal IImage ImageModel { get; set; }
		internal IToolTipText ToolTipModel { get; set; }

		public void AddModel(IModel model)
		{
			bool placed = false;
			if (model is IValueModel)
			{
				ValueModel = (IValueModel)model;
				placed = true;
			}
			if (model is IImage)
			{
				ImageModel = (IImage)model;
				placed = true;
			}
			if (model is IToolTipText)
			{
				ToolTipModel = (IToolTipText)model;
				placed = true;
			}
			if (!placed)
				others.Add(model);
		}

		/// <summary>The first model that is of the given type, or null.</summary>
		public IModel FindModel(Type modelType)
		{
			foreach (IModel model in new IModel[] { ValueModel, ImageModel, ToolTipModel })
				if (model != null && modelType.IsInstanceOfType(model))
					return model;
			foreach (IModel model in others)
				if (modelType.IsInstanceOfType(model))
					return model;
			return null;
		}
	}
}
