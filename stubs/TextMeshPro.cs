// Stand-in for the TextMeshPro package: src/ names the namespace and uses nothing in it.
namespace TMPro
{
}
