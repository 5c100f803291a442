/*============================================================
 * script for UI editing
 * -------
 * UI element들을 수정할 수 있도록 interface 역할을 하는 script
 * base: UIEditor
 * derived: DialogueUI, NameUI, ImageUI 
 ============================================================*/
using UnityEngine;

/// <summary>
/// Declares no members; it serves only as a common base type.
/// </summary>
public abstract class UIEditor : MonoBehaviour
{
}
