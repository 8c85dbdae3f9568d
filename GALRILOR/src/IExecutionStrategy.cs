/*
 * Strategy contract: holds a CommandBehaviorBinding and executes it with a parameter.
 */
using System.Windows;
using System.Windows.Media.Animation;

namespace SoltaRia.GALRILOR
{
	public interface IExecutionStrategy
	{
		CommandBehaviorBinding Behavior { get; set; }
		void Execute(object parameter);
	}
}
