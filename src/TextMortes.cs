/*
 * Holds Inspector-linked UI Text fields for one total and twenty-five numbered counts, with no
 * logic.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextMortes : MonoBehaviour
{
    public Text totalMortes;
    /// <summary>
    /// Adds 15 pixels of Inspector spacing before the numbered labels.
    /// </summary>
    [Space(15)]
    public Text mortes1, mortes2, mortes3, mortes4, mortes5, mortes6, mortes7, mortes8, mortes9, mortes10, 
        mortes11, mortes12, mortes13, mortes14, mortes15, mortes16, mortes17, mortes18, mortes19, mortes20, 
        mortes21, mortes22, mortes23, mortes24, mortes25;
}
