/*
 * Holds Inspector-linked UI Text fields for one total and twenty numbered counts, with no logic of
 * its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLinhas : MonoBehaviour
{
    public Text totalRiscos;

    [Space(15)]
    public Text riscos1, riscos2, riscos3, riscos4, riscos5, riscos6, riscos7, riscos8, riscos9, riscos10, 
        riscos11, riscos12, riscos13, riscos14, riscos15, riscos16, riscos17, riscos18, riscos19, riscos20;

}
