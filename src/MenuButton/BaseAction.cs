/*
 * Default action base: Do does nothing and IsEnabled always returns true.
 */
using Plux;

public class BaseAction
{
	public virtual void Do(object sender, ActionEventArgs args)
	{ }

	public virtual bool IsEnabled(object sender, ActionEventArgs args)
	{
		return true;   
	}
}
