// ISelfTest: the self checks a settings object, record or admin page runs on itself.
namespace Torriro.Common
{
	public interface ISelfTest
	{
		bool SelfCheck();
		bool SelfCheckQuick();
		bool SelfCheckFull();
	}
}
