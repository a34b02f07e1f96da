/*
 * Records the route from a tree's root to one editable element, so the element can be found again
 * in a rebuilt tree. BuildElementPath walks up from the element's node, saving each node's text,
 * child count, element count and the child that leads down, then reverses to root-first order;
 * GetElementByRoot replays it from a root and returns null at the first mismatch.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Filtering {
    class ElementPath {
        /// <summary>
        /// Sentinel for the last node in the path, where the descent stops; a found child's index
        /// is never negative.
        /// </summary>
        const int finalIndex = -100;
        List<NodeInfo> elementPath = new List<NodeInfo>();
        string elementText = string.Empty;
        int elementIndex;

        public NodeEditableElement GetElementByRoot(Node root) {
            Node node = root;
            foreach (var info in elementPath) {
                if(node.Text == info.Text && node.GetChildren().Count == info.childrenCount && node.Elements.Count == info.elementsCount) {
                    if(info.childIndex == finalIndex) break;
                    node = node.GetChildren()[info.childIndex] as Node;
                    if(node != null)
                        continue;
                }
                return null;
            }
            if(elementIndex <= node.Elements.Count && node.Elements[elementIndex].Text == elementText) {
                return node.Elements[elementIndex];
            }
            return null;
        }

        public static ElementPath BuildElementPath(Node node, int elementIndex) {
            ElementPath path = new ElementPath();
            { //remember element info
                NodeEditableElement finalElement = node.Elements[elementIndex];
                path.elementText = finalElement.Text;
                path.elementIndex = finalElement.Index;
            }
            Node cur = node;
            Node prev = null;
            while(cur != null) {
                var nodeInfo = new NodeInfo() { elementsCount = cur.Elements.Count, childrenCount = cur.GetChildren().Count, Text = cur.Text };
                // Example: for root > A > B, B keeps finalIndex while A and root store the index
                // of B and A among their children.
                if(prev != null)
                    nodeInfo.childIndex = cur.GetChildren().IndexOf(prev);
                path.elementPath.Add(nodeInfo);
                prev = cur;
                cur = cur.ParentNode;
            }
            path.elementPath.Reverse();
            return path;
        }
        class NodeInfo {
            public int elementsCount;
            public int childrenCount;
            public string Text = "";
            public int childIndex = finalIndex;
        }
    }
}
