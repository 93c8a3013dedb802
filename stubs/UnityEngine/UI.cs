// Stand-in for the Unity engine (not Unity's code): UnityEngine.Events and the UnityEngine.UI
// controls the game's windows use. The host presses buttons and sets values; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke()
        {
            foreach (var l in listeners.ToArray())
            {
                try { l(); } catch (Exception e) { Engine.LogException(e); }
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg)
        {
            foreach (var l in listeners.ToArray())
            {
                try { l(arg); } catch (Exception e) { Engine.LogException(e); }
            }
        }
    }
}

namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    [Flags]
    public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }

    public class Canvas : Behaviour
    {
        public AdditionalCanvasShaderChannels additionalShaderChannels;
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public float lineSpacing = 1f;
        public TextAnchor alignment;
        public HorizontalWrapMode horizontalOverflow;
        public TextGenerator cachedTextGeneratorForLayout { get; } = new TextGenerator();
        public TextGenerationSettings GetGenerationSettings(Vector2 extents) =>
            new TextGenerationSettings { generationExtents = extents, fontSize = fontSize };
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public void SetNativeSize() { if (sprite != null) rectTransform.sizeDelta = sprite.rect.size; }
    }

    public class Shadow : Behaviour { }
    public class Outline : Shadow { }

    public struct SpriteState
    {
        public Sprite pressedSprite;
    }

    public class Selectable : Behaviour
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        public bool interactable = true;
        public Transition transition = Transition.ColorTint;
        public SpriteState spriteState;

        /// <summary>
        /// Takes input only while active, interactable and under no CanvasGroup that blocks it.
        /// </summary>
        public bool IsInteractable()
        {
            if (!interactable || !isActiveAndEnabled) return false;
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.components.OfType<CanvasGroup>().Any(g => !g.interactable)) return false;
            return true;
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool isOnValue;
        public bool isOn
        {
            get => isOnValue;
            set { if (isOnValue == value) return; isOnValue = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        float valueValue;
        public float value
        {
            get => valueValue;
            set
            {
                // The value is clamped to 0..1 because there are no minValue and maxValue here,
                // unlike Unity's Slider, which clamps to those bounds.
                value = Mathf.Clamp01(value);
                if (valueValue == value) return;
                valueValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();
        /// <summary>
        /// This does nothing here, unlike Unity, which gives the field focus for typing.
        /// </summary>
        public void ActivateInputField() { }
        string textValue = "";
        public string text
        {
            get => textValue;
            set
            {
                value = value ?? "";
                if (textValue == value) return;
                textValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class ScrollRect : Behaviour
    {
        public bool vertical = true;
    }

    public class CanvasScaler : Behaviour
    {
        public float matchWidthOrHeight;
    }
}
