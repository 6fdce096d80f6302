using UnityEngine;

//Para poder linkar a cena por string usando SceneField
//Ao criar uma variavel publica em um prefab, para pode linkar é preciso referenciar todas as cenas que serão ativadas no nivel
//Ou seja, este script existe apenas para lincar uma cena a um prefab com um SceneField criado.

public class FasesReferencias : MonoBehaviour
{
    /// <summary>
    /// Every scene a level prefab can open must be assigned here, from fase1 to fase25.
    /// </summary>
    public SceneField fase1;
    public SceneField fase2;
    public SceneField fase3;
    public SceneField fase4;
    public SceneField fase5;
    public SceneField fase6;
    public SceneField fase7;
    public SceneField fase8;
    public SceneField fase9;
    public SceneField fase10;
    public SceneField fase11;
    public SceneField fase12;
    public SceneField fase13;
    public SceneField fase14;
    public SceneField fase15;
    public SceneField fase16;
    public SceneField fase17;
    public SceneField fase18;
    public SceneField fase19;
    public SceneField fase20;
    public SceneField fase21;
    public SceneField fase22;
    public SceneField fase23;
    public SceneField fase24;
    public SceneField fase25;
}
