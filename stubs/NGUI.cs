// Stand-in for the NGUI UI kit, written from how src/ calls it: the values of its widgets, and a
// list that keeps which item it is centred on.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
    public float value;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

// On the list that holds the items.
public class UICenterOnChild : MonoBehaviour
{
    public GameObject centeredObject;
}

// On an item: a click centres its list on it.
public class UICenterOnClick : MonoBehaviour
{
    public void OnClick()
    {
        GetComponentInParent<UICenterOnChild>().centeredObject = gameObject;
    }
}
