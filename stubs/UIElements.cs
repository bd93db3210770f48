// Stand-in for Unity's UI Toolkit: a UIDocument builds its elements from its UXML file.
using System.Xml.Linq;

namespace UnityEngine.UIElements;

public class VisualElement
{
    public string name;
    public List<VisualElement> children = new();
    public T Q<T>(string name) where T : VisualElement => this is T t && this.name == name ? t : children.Select(c => c.Q<T>(name)).FirstOrDefault(e => e != null);
}

public class Label : VisualElement { public string text; }

public class VisualTreeAsset { public string path; }

public class UIDocument : MonoBehaviour
{
    public VisualTreeAsset visualTreeAsset;
    VisualElement root;
    /// <summary>
    /// The tree is built on first access from a UXML file read from disk, while Unity clones an
    /// imported asset.
    /// </summary>
    public VisualElement rootVisualElement => root ??= Build(XElement.Load(Path.Combine(AppContext.BaseDirectory, visualTreeAsset.path)));

    static VisualElement Build(XElement element)
    {
        var built = element.Name.LocalName == "Label" ? new Label() : new VisualElement();
        (built.name, built.children) = ((string)element.Attribute("name"), element.Elements().Select(Build).ToList());
        return built;
    }
}
