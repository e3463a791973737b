/*
 * The dropdown editor: a dijit/form/Select with an option per selection, labelled by its icon.
 */
define(["dojo/_base/declare", "dijit/form/Select"], function (declare, Select)
{
    return declare([Select], {
        postMixInProperties: function ()
        {
            this.options = (this.selections || []).map(function (selection)
            {
                return { value: selection.value, label: selection.text };
            });
            this.inherited(arguments);
        }
    });
});
