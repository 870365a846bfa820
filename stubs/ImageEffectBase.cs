// Stand-in for Unity Standard Assets' ImageEffectBase: a behaviour with a shader and the material made
// from it, that the image effects set properties on. No support check: nothing is rendered here.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material m_Material;

	protected Material material
	{
		get
		{
			if (m_Material == null) m_Material = new Material(shader);
			return m_Material;
		}
	}
}
