using UnityEngine;
using UnityEngine.UI;

public class IconPreview : MonoBehaviour
{
    public Sprite[] icons;
    GameObject icon;
 
    void Awake()
    {
        // Adds one child Image per sprite, named icon0, icon1 and so on; an empty array adds none.
        for (int _rt = 0; _rt < icons.Length; _rt++)
        {
            icon = new GameObject("icon" + _rt);

            icon.transform.SetParent(gameObject.transform);

            icon.AddComponent<RectTransform>();
      
            icon.AddComponent<Image>();
            icon.GetComponent<Image>().sprite = icons[_rt];
        }
    }
    void Update()
    {
      
    }
}
