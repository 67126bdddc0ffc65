namespace Kapitaal.Extensions
{
}
