/*
 * Passes item drops on to the stages. Each stage registers its ItemUseAction in OnEnable, and
 * every drop that ItemUseCheck reports is handed to each registered action.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActionManager : MonoBehaviour
{
    public delegate void ItemDropAction(string self, string target, string tag, string targetTag, GameObject targetObj);

    // 登録されたアクション
    private List<ItemDropAction> actions = new List<ItemDropAction>();

    // アクション登録（OnEnableのたびに呼ばれるので同じものは二重に登録しない）
    public void AddAction(ItemDropAction action)
    {
        if (!actions.Contains(action))
        {
            actions.Add(action);
        }
    }

    // アイテムがドロップされたら登録アクションを全部呼ぶ
    public void DropItemAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {
        foreach (ItemDropAction action in actions.ToArray())
        {
            action(self, target, tag, targetTag, targetObj);
        }
    }
}
