/*
 * Pairs a display name with the SceneFunctionHandler to run when a menu entry with that name is
 * chosen. FunctionMenu reads both properties for each row.
 */
namespace SuperReminder
{
	public class FunctionItemSetting
	{
		private string functionName="";
		/// <summary>
		/// Called by FunctionMenu with the menu's target scene as its argument.
		/// </summary>
		private SceneFunctionHandler function;
		public FunctionItemSetting (string s, SceneFunctionHandler f)
		{
			functionName = s;
			function = f;
		}
		public string FunctionName {
			get { return functionName;	}
			set { functionName = value; }
		}
		public SceneFunctionHandler Function {
			get { return function;	}
			set { function = value; }
		}
	}
}
