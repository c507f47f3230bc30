/*
 * Base for a child element of a template view. It gets the model and the view, which is the source
 * of template replacements, in an optional asset pass and then a required Setup.
 */
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using Thrift.Protocol;

public abstract class TemplateDrivenAssetElement<T> : PoolableObject where T : TBase
{
    public virtual void AssetsForModel(T model, AssetLoader loader, TemplateSource view)
    {
    }

    public abstract void Setup(T model, AssetLoader loader, TemplateSource view);
}
