// Заглушка пространства имён TTDictionary: src/ его только подключает.
namespace TTDictionary
{
    internal static class Empty
    {
    }
}
