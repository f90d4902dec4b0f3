public interface BaseTest
{
	string test();
}
