/// <summary>
/// Languages of the game; the value is the index saved in the "Idioma" pref and the index into
/// each list of translations.
/// </summary>
public enum Idioma
{
    PT,
    ENG
}
