/*
 * Undo record for one design change: its UndoDesignChangeType plus two floats and a string, set
 * through properties after construction. What each value holds depends on the change type, and the
 * UndoType goes to the base.
 */
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class UndoDesignChange : UndoItemBase
	{
		private UndoDesignChangeType designChangeType;

		private float value1;

		private float value2;

		private string value3;

		public UndoDesignChangeType DesignChangeType
		{
			get
			{
				return designChangeType;
			}
			set
			{
				designChangeType = value;
			}
		}

		public float Value1
		{
			get
			{
				return value1;
			}
			set
			{
				value1 = value;
			}
		}

		public float Value2
		{
			get
			{
				return value2;
			}
			set
			{
				value2 = value;
			}
		}

		public string Value3
		{
			get
			{
				return value3;
			}
			set
			{
				value3 = value;
			}
		}

		public UndoDesignChange(UndoType kind, UndoDesignChangeType designChangeType)
			: base(kind)
		{
			this.designChangeType = designChangeType;
		}
	}
}
