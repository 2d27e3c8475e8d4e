/// <summary>
/// Three difficulty levels: Easy 0, Normal 1, Hard 2.
/// </summary>
public enum DifficultType
{
    Easy, Normal, Hard
}
