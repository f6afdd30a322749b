/*
 * Lazily creates one persistent GameObject for each closed type T and returns the T component on
 * it. The component is added, and Initialise called, only when it is absent; an existing component
 * is reused without calling Initialise.
 */
using UnityEngine;

namespace SolvoRio.Parent
{
	public class SolvoRioSingletonForMono<T> : MonoBehaviour where T : SolvoRioSingletonForMono<T>
	{
		private static T _instance;

		private static GameObject _gameObject;

		public static T Instance => CreateInstance();

		private static T CreateInstance()
		{
			if (null == _instance)
			{
				if (_gameObject == null)
				{
					_gameObject = new GameObject("__SolvoRio(Singleton)");
					Object.DontDestroyOnLoad(_gameObject);
				}
				_instance = _gameObject.GetComponent<T>();
				if (_instance == null)
				{
					_instance = _gameObject.AddComponent<T>();
					_instance.Initialise();
				}
			}
			return _instance;
		}

		public virtual void Initialise()
		{
		}
	}
}
