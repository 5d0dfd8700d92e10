/*
 * Each time it is enabled, shows only the detail object whose name equals mapName and hides all
 * others. If nothing matches, all are hidden.
 */
using UnityEngine;
[AddComponentMenu("GameScripts/ShowMapDetails")]
public class ShowMapDetails : MonoBehaviour
{
    public Transform[] mapDetails;//地图详情
    public string mapName;//地图的名字
    private void OnEnable()
    {
        foreach (var item in mapDetails)
        {
            if (item.gameObject.name == mapName)
                item.gameObject.SetActive(true);
            else
                item.gameObject.SetActive(false);
        }
    }
}
