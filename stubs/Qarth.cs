// Stand-in for the Qarth framework: singletons, panels, and the input that reaches every observer.
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using UnityEngine;

namespace Qarth;

public abstract class TSingleton<T> where T : TSingleton<T>, new()
{
	static T s_Instance;

	public static T S => s_Instance ?? Create();

	static T Create()
	{
		(s_Instance = new T()).OnSingletonInit();
		return s_Instance;
	}

	public virtual void OnSingletonInit() { }
}

public abstract class AbstractPanel : MonoBehaviour
{
	internal void Open(object[] args) => OnPanelOpen(args);
	protected virtual void OnPanelOpen(params object[] args) { }
	protected void CloseSelfPanel() => UIMgr.S.ClosePanel(this);
}

public class UIMgr : TSingleton<UIMgr>
{
	List<AbstractPanel> m_OpenPanels = new();

	public void OpenPanel(AbstractPanel panel, params object[] args)
	{
		m_OpenPanels.Add(panel);
		panel.Open(args);
	}

	public void ClosePanel(AbstractPanel panel) => m_OpenPanels.Remove(panel);
	public bool IsOnlyExistMainUI() => m_OpenPanels.Count == 0;
}

public interface IInputObserver
{
	void On_Drag(Gesture gesture, bool isTouchStartFromUI);
	void On_TouchDown(Gesture gesture);
	void On_TouchStart(Gesture gesture);
	void On_TouchUp(Gesture gesture);
	void On_LongTap(Gesture gesture);
}

public class InputMgr : TSingleton<InputMgr>
{
	List<IInputObserver> m_Observers = new();
	bool m_IsTouchStartFromUI;

	public void AddTouchObserver(IInputObserver observer) => m_Observers.Add(observer);
	public void RemoveTouchObserver(IInputObserver observer) => m_Observers.Remove(observer);

	public void On_TouchStart(Gesture gesture)
	{
		m_IsTouchStartFromUI = gesture.IsOverUIElement();
		m_Observers.ForEach(o => o.On_TouchStart(gesture));
	}

	public void On_Drag(Gesture gesture) => m_Observers.ForEach(o => o.On_Drag(gesture, m_IsTouchStartFromUI));
	public void On_TouchUp(Gesture gesture) => m_Observers.ForEach(o => o.On_TouchUp(gesture));
}
