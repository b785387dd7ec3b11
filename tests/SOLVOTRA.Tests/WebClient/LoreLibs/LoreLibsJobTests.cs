/*
 * Drives the knowledge-library services as their pages call them. The tests cover the norm
 * library's tiers, units, items, trades and tier copies, work-instruction files uploaded as
 * multipart forms and downloaded back, knowledge types, nodes, fields and node-field mappings, and
 * knowledge entries with reference fields, moves, statistics and delete rules. Each test logs in
 * by itself, because the upload helper must log in on its own multipart request. Keys come from
 * the services' validators and JSON answers, which are read with the ServiceSession helpers and
 * the Get extension at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.WebClient.Services.LoreLibs;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;

namespace SOLVOTRA.Tests.WebClient.LoreLibs
{
    /// <summary>
    /// Knowledge library jobs (norm library, default work-instruction documents, knowledge types and
    /// fields, knowledge entries and statistics) through the services their pages call, logged in as admin.
    /// </summary>
    public class LoreLibsJobTests
    {
        public LoreLibsJobTests()
        {
            // There is no login here: each test logs in on the request it needs.
            TestSite.Init();
        }

        [Fact]
        public void NormLibrary_TierUnitsItems_TradeCopiesAndTierCopy()
        {
            Assert.Equal(0, LogIn());
            NormService norm = new NormService();
            // First-level tiers hang from the seeded root tier 0.
            Assert.True(norm.AddTier("J31 层面", 0));
            // AjaxValidateTier gives the key of the tier with that name, which then serves as the
            // parent of the two subtiers.
            int tier = norm.AjaxValidateTier("Name", "J31 层面");
            Assert.True(norm.AddTier("J31 子层甲", tier));
            Assert.True(norm.AddTier("J31 子层乙", tier));
            int a = norm.AjaxValidateTier("Name", "J31 子层甲"), b = norm.AjaxValidateTier("Name", "J31 子层乙");
            Assert.True(norm.AddUnit(0, a, "J31 单元一", "G", 3, "", "访谈", "管理员"));
            // The unit is added for trade 0 under tier a, and Single() also asserts that the
            // lookup finds exactly one unit there.
            int unit = List(norm.GetUnitByTradeKeyAndTierKey(0, a, -1)).Single().Get("Key");
            Assert.True(norm.AddItem(unit, "J31 步骤一", "查看", "符合"));
            Assert.Equal("J31 步骤一", Rows(norm.GetPagingData(0, 10, "Sort ASC", unit)).Single()["Name"]);

            // A new trade starts as a copy of the source trade's units and items.
            Assert.True(norm.AddTrade("J31 行业", 0));
            // GetTrade answers with every trade, so the new trade is picked out by its name.
            int trade = List(norm.GetTrade()).Single(t => (string)t["Name"] == "J31 行业").Get("Key");
            Assert.Single(List(norm.GetUnitByTradeKeyAndTierKey(trade, a, -1)));

            // Copying tier a onto its sibling b fills b with copies for that trade only.
            Assert.True(norm.TierItemCopy(b, trade, a));
            Assert.Single(List(norm.GetUnitByTradeKeyAndTierKey(trade, b, -1)));
            // Trade 0 still has nothing under b.
            Assert.Empty(List(norm.GetUnitByTradeKeyAndTierKey(0, b, -1)));
            // Copying a tier onto itself keeps what it has.
            Assert.True(norm.TierItemCopy(b, trade, b));
            Assert.Single(List(norm.GetUnitByTradeKeyAndTierKey(trade, b, -1)));
        }

        [Fact]
        public void WorkInstructionFile_DownloadsByteForByte_ReplacedPerGradeAndDeleted()
        {
            // The first file is 3000 bytes cycling through byte values, and the second holds 0,
            // CR, LF and 255, so a download that altered zeros or line endings would not match.
            byte[] first = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray(), second = new byte[] { 0, 13, 10, 255, 0 };
            // Trade 0, tier key 9032 and grade 3; the paged list below filters by the same trade
            // and tier.
            Upload(0, 9032, 3, "作业指导书.docx", first);
            NormService norm = new NormService();
            var rows = Rows(norm.GetWorkInstructionFilePagingData(0, 10, "Grade ASC", 0, 9032));
            Assert.Single(rows);
            // FileKey names the stored file, and Download fetches its bytes through
            // DocumentService.
            int key = rows[0].Get("Key"), fileKey = rows[0].Get("FileKey");
            Assert.Equal(first, Download(fileKey));

            // The same trade, tier and grade replaces the document instead of adding a row.
            Upload(0, 9032, 3, "新版.docx", second);
            Assert.Single(Rows(norm.GetWorkInstructionFilePagingData(0, 10, "Grade ASC", 0, 9032)));
            // The same FileKey now gives the second file's bytes, so the replacement kept the
            // stored file's key.
            Assert.Equal(second, Download(fileKey));

            Assert.True(norm.DeleteWorkInstructionFile(key));
            Assert.Empty(Rows(norm.GetWorkInstructionFilePagingData(0, 10, "Grade ASC", 0, 9032)));
            // After the delete, the download for that key sends no bytes.
            Assert.Empty(Download(fileKey));
        }

        /// <summary>
        /// Builds a multipart POST to NormService.asmx that carries the trade, tier and grade
        /// fields and the file, logs in on that same request so that it stays HttpContext.Current,
        /// and then runs the import.
        /// </summary>
        static void Upload(int trade, int tier, int grade, string fileName, byte[] data)
        {
            Assert.Equal(0, LogIn(web: FakeWeb.Multipart("Services/LoreLibs/NormService.asmx", "----j32", fileName, "application/octet-stream", data,
                ("TradeKey", trade), ("TierKey", tier), ("Grade", grade))));
            new NormService().ImportWorkInstructionFile();
        }

        [Fact]
        public void KnowledgeSetUp_TypesNodesFieldsAndMappings()
        {
            Assert.Equal(0, LogIn());
            LoreTypeService types = new LoreTypeService();
            Assert.True(types.AddLoreType("J33 类型", "J33T", 0, "", ""));
            int top = types.AjaxValidateType("Code", "J33T");
            Assert.True(types.AddLoreType("J33 子类型", "J33S", top, "", ""));
            int sub = types.AjaxValidateType("Code", "J33S");
            // A type added under a top type (created with parent 0) reads back with Level 1.
            Assert.Equal(1, Obj(types.GetLoreTypeByKey(sub))["Level"]);
            // A type cannot go under itself or under a type below it.
            Assert.False(types.UpdateLoreType(top, "J33 类型", "J33T", sub, "", ""));
            Assert.False(types.UpdateLoreType(top, "J33 类型", "J33T", top, "", ""));
            Assert.True(types.AddLoreNode("J33 节点", "J33N", sub, "", ""));
            int node = types.AjaxValidateNode("Code", "J33N");
            // A type's node list takes in the nodes of the types below it.
            Assert.Equal(new[] { node }, Rows(types.GetLoreNodeByLoreType(0, 10, "Sort ASC", "J33", top)).Select(n => n.Get("Key")));
            Assert.True(types.UpdateLoreNode(node, "J33 节点改", "J33N", top, "", ""));
            // After the update, the node hangs directly from top.
            Assert.Equal(top, Obj(types.GetLoreNodeByKey(node))["TypeKey"]);

            LoreFieldService fields = new LoreFieldService();
            Assert.Contains("文本", List(fields.GetFieldDataType()).Select(g => g["text"]));
            Assert.True(fields.AddLoreField("J33 字段", "J33F", 0, 0, "", 50, 1, 40, "", ""));
            int field = fields.AjaxValidateField("Code", "J33F");
            Assert.Equal(-1, fields.AjaxValidateField("Code", "J33 none"));
            // The first mapping passes the field key with node 0; the second passes the node
            // itself with its flags set, and field 0.
            Assert.True(fields.AddLoreNodeFieldMapping(node, 0, 0, 0, 0, 0, 0, field, "J33 名称"));
            Assert.True(fields.AddLoreNodeFieldMapping(node, 1, node, 1, 1, 2, 1, 0, "J33 引用"));
            var mappings = List(fields.GetLoreNodeFieldMappingByNodeKey(node));
            // A field mapping keeps only the field; a node mapping keeps the node and its display settings.
            Assert.Equal(new object[] { field, 0, false }, new[] { mappings[0]["MappingFieldKey"], mappings[0]["MappingNodeKey"], mappings[0]["IsMultiple"] });
            Assert.Equal(new object[] { 0, node, true }, new[] { mappings[1]["MappingFieldKey"], mappings[1]["MappingNodeKey"], mappings[1]["IsMultiple"] });
            Assert.True(fields.DeleteLoreNodeFieldMapping(mappings[1].Get("Key").ToString()));
            // Only the field mapping is left, so the total is 1.
            Assert.Equal(1, (int)Obj(fields.GetPagingDataOfLoreNodeFieldMapping(0, 10, "Key ASC", node))["total"]);
        }

        [Fact]
        public void KnowledgeEntries_ReferencesMovesStatisticsAndFieldsInUse()
        {
            Assert.Equal(0, LogIn());
            LoreTypeService types = new LoreTypeService();
            LoreFieldService fields = new LoreFieldService();
            Assert.True(types.AddLoreType("J34 类型", "J34T", 0, "", ""));
            int type = types.AjaxValidateType("Code", "J34T");
            Assert.True(types.AddLoreNode("J34 漏洞", "J34V", type, "", ""));
            Assert.True(types.AddLoreNode("J34 设备", "J34D", type, "", ""));
            int vul = types.AjaxValidateNode("Code", "J34V"), dev = types.AjaxValidateNode("Code", "J34D");
            Assert.True(fields.AddLoreField("J34 名称", "J34F", 0, 0, "", 50, 1, 40, "", ""));
            int field = fields.AjaxValidateField("Code", "J34F");
            Assert.True(fields.AddLoreNodeFieldMapping(vul, 0, 0, 0, 0, 0, 0, field, "漏洞名"));
            Assert.True(fields.AddLoreNodeFieldMapping(dev, 0, 0, 0, 0, 0, 0, field, "型号"));
            // dev gets a name field and a reference field that points at vul entries.
            Assert.True(fields.AddLoreNodeFieldMapping(dev, 1, vul, 0, 1, 0, 1, 0, "相关漏洞"));
            int vulName = List(fields.GetLoreNodeFieldMappingByNodeKey(vul))[0].Get("Key");
            int[] devMaps = List(fields.GetLoreNodeFieldMappingByNodeKey(dev)).Select(m => m.Get("Key")).ToArray();

            LoreService lore = new LoreService();
            // An entry's values are keyed by the mapping key as a string.
            Assert.True(lore.AddLore(vul, new Dictionary<string, object> { { vulName.ToString(), "CVE-1" } }));
            Assert.True(lore.AddLore(vul, new Dictionary<string, object> { { vulName.ToString(), "CVE-2" } }));
            var vuls = List(lore.GetLoreByNodeKey(vul));
            // GetLoreByNodeKey gives each entry a Name, which here is the value stored under the
            // name mapping.
            Assert.Equal(new[] { "CVE-1", "CVE-2" }, vuls.Select(v => v["Name"]));
            // The comma-joined entry keys are what the reference field stores.
            string both = string.Join(",", vuls.Select(v => v["Key"]));
            Assert.True(lore.AddLore(dev, new Dictionary<string, object> { { devMaps[0].ToString(), "S5700" }, { devMaps[1].ToString(), both } }));
            // The list shows a reference field by the names of the chosen entries; the entry keeps their keys.
            var row = Rows(lore.GetPagingData(0, 10, "Sort ASC", dev)).Single();
            Assert.Equal("CVE-1,CVE-2", row[devMaps[1].ToString()]);
            Assert.Equal(both, Obj(lore.GetLoreByMainKey(row.Get("Key")))[devMaps[1].ToString()]);
            // The update replaces the model and clears the reference with an empty string.
            Assert.True(lore.UpdateLore(row.Get("Key"), new Dictionary<string, object> { { devMaps[0].ToString(), "S6700" }, { devMaps[1].ToString(), "" } }));
            Assert.Equal("S6700", Obj(lore.GetLoreByMainKey(row.Get("Key")))[devMaps[0].ToString()]);

            // Up swaps an entry with the one above; the first cannot go further up.
            Assert.True(lore.MoveLore(vuls[1].Get("Key"), 0));
            Assert.Equal(new[] { "CVE-2", "CVE-1" }, Rows(lore.GetPagingData(0, 10, "Sort ASC", vul)).Select(r => r[vulName.ToString()]));
            Assert.False(lore.MoveLore(vuls[1].Get("Key"), 0));

            // Page size is 1; the type holds three entries (two under vul and one under dev),
            // which matches the 总计 of 3 in the footer.
            var stats = Obj(lore.GetPagingDataOfLoreStatistics(0, 1, "Sort ASC", "J34", type));
            Assert.Equal(2, stats["total"]);
            Assert.Equal(new object[] { "小计", 2, "总计", 3 }, ((ArrayList)stats["footer"]).Cast<Dictionary<string, object>>().SelectMany(f => new[] { f["Name"], f["Count"] }));

            // A field that entries hold values for cannot be taken off the node.
            Assert.False(fields.DeleteLoreNodeFieldMapping(vulName.ToString()));
            // Once both vul entries are deleted, no object in the node's list carries a Key, and
            // the field mapping can be removed.
            Assert.True(lore.DeleteLore(string.Join(",", vuls.Select(v => v["Key"]))));
            Assert.DoesNotContain(List(lore.GetLoreByNodeKey(vul)), v => v.ContainsKey("Key"));
            Assert.True(fields.DeleteLoreNodeFieldMapping(vulName.ToString()));
        }
    }

    /// <summary>
    /// Get reads a numeric value from a deserialized JSON row as an int, whatever numeric type the
    /// serializer produced.
    /// </summary>
    static class RowExtensions
    {
        public static int Get(this Dictionary<string, object> row, string name) => Convert.ToInt32(row[name]);
    }
}
