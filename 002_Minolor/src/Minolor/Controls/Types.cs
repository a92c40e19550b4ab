namespace Minolor.Controls
{
}
